/*
 * Reformats G-code text into a fixed word order and drives the form's radius-compensation,
 * arc-splitting and template controls. NC_format walks the text one character at a time and files
 * each address word in its own field. On every newline it writes those fields out in a set order,
 * either FANUC order or an order that leads with unparsed letters. The two conversion click
 * handlers call LineCheckAndTextCopy, read the CAM_text field, validate their numeric boxes and
 * pass the text through Offset_kakou and, for arc splitting, NC_G0203chengeG01, with richTextBox2
 * receiving the output. The remaining handlers reset templates stored in Settings.Default or
 * relabel controls when a checkbox changes.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Resources;
using System.Media;
using System.Drawing.Text;
using System.Text.RegularExpressions;
using System.Reflection.Emit;
using System.Drawing.Printing;
using System.Data.SqlClient;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Input;
using OpenTK.Platform;
using System.Data.OleDb;
using System.Linq;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns one output line per input newline, joined with '\n'. Each address letter's word
        /// is held in its own kotei_ field until the newline, and then the fields are concatenated
        /// in a fixed order chosen by checkBoxFormatFANUC, so the input's word order is not kept.
        /// Letters are matched case-sensitively: "x10" is not an X word, and its three characters
        /// land in kotei_moji one by one. A null Pre_text throws at the first Replace; an empty one
        /// returns an empty string.
        /// </summary>
        private string NC_format(string Pre_text)
        {
            // LINE counts '\n' characters, so Mojoretu holds one slot per newline; text after the
            // last newline is never stored, and input with no newline gives an empty array and an
            // empty result.
            int LINE = Pre_text.Length - Pre_text.Replace("\n", "").Length;
            // NN is the next free slot in Mojoretu. It rises only when a '\n' is stepped over,
            // either by the empty-line case or by a flush, so it can never pass LINE.
            int NN = 0;
            string[] Mojoretu = new string[LINE];
            string Q2;
            string tmp1;
            string tmp2 = "";
            // C_N is the decimal flag handed to numerical_check. Each word case may set it to 1
            // and always puts it back to 0 before leaving.
            int C_N = 0;
            // N_G remembers the last G0x motion code emitted; 9999 matches no real code, so the
            // first G00–G03 is always written out.
            int N_G = 9999;

            #region 文字変換
            // num is fixed at the start. The loop runs while kk is a valid index, and a single
            // case may move kk several characters at once.
            int num = Pre_text.Length;
            // kk is the read position. kk2 is scratch space: first the start of the current word,
            // then the position of the next newline. FO is cleared at the top of every pass and
            // set to 1 by every case except the newline case.
            int kk = 0; int kk2 = 0; int FO = 0;

            // kotei_slash is written first in both output orders, and only once per line however
            // many slashes were read.
            string kotei_Q = "";
            string kotei_slash = "";

            // Each of these fields holds the formatted word for one address letter on the current
            // line. Plain assignment means a second word with the same letter replaces the first.
            // kotei_G and kotei_M append instead, and the "(X)"-style failure markers are added
            // with +=, so a bad X after a good one leaves the good word followed by the marker.
            string kotei_X = "";
            string kotei_Y = "";
            string kotei_Z = "";
            string kotei_I = "";
            string kotei_J = "";
            string kotei_K = "";
            string kotei_R = "";
            string kotei_A = "";
            string kotei_B = "";
            string kotei_C = "";
            string kotei_D = "";
            string kotei_E = "";
            string kotei_H = "";
            string kotei_O = "";
            string kotei_N = "";
            string kotei_G = "";
            // kotei_G0 holds only the G00–G03 motion word, and a different motion code on the same
            // line replaces it rather than adding to it.
            string kotei_G0 = "";
            string kotei_M = "";
            string kotei_F = "";
            string kotei_S = "";
            string kotei_L = "";
            string kotei_P = "";
            string kotei_U = "";
            string kotei_V = "";
            string kotei_W = "";
            // kotei_moji collects every character that matches no case. That includes spaces,
            // digits without a letter and, with "\r\n" line ends, the '\r' before each newline.
            string kotei_moji = "";

            // kotei_stype holds the line's comment with its brackets. A second comment on the same
            // line replaces the first.
            string kotei_stype = "";

            // kotei_junban gathers the letters whose numbers failed to parse, and it is filled
            // only when checkBoxFormatFANUC is off.
            string kotei_junban = "";

            // Each pass consumes one word (letter plus number), one comment, one slash or one
            // other character, and kk moves past it; the line is flushed when kk lands on a '\n'.
            while (num - 1 >= kk)
            {
                // Q2 is one character held as a string, so the switch below compares it against
                // one-character string labels.
                Q2 = Mid_A(Pre_text, kk, 1);
                FO = 0;

                switch (Q2)
                {
                    case "(":
                        {
                            // kk2 keeps the position of the '(' so the comment text can be cut
                            // from just after it.
                            kk2 = kk;

                            // A '(' with no ')' before the end of its line is closed at the
                            // newline and given a ')' here, so the stored comment is always
                            // balanced. If there is also no newline after it, the end of the text
                            // closes it instead.
                            int nl = Pre_text.IndexOf('\n', kk);
                            if (nl < 0) nl = num;
                            // The first ')' after kk is compared with the newline, so a ')' on a
                            // later line never closes this comment.
                            if (Pre_text.IndexOf(')', kk) < 0 || Pre_text.IndexOf(')', kk) > nl)
                            {
                                kk = nl;
                                // Example: in "(AB\n" the '(' is at 0, so nl = 3 and the length is
                                // 3 - 0 - 1 = 2; "AB" is taken and stored as "(AB)". kk is left on
                                // the newline, so the flush check below fires straight away.
                                kotei_stype = "(" + Mid_A(Pre_text, kk2 + 1, kk - kk2 - 1) + ")";
                            }
                            else
                            {
                                // Example: "(AB)" gives kk2 = 0 and kk = 3, so a length of 3 takes
                                // "AB)" and the stored comment is "(AB)".
                                kk = Pre_text.IndexOf(')', kk);
                                // In this branch the length kk - kk2 already takes in the ')', so
                                // no closing bracket is added.
                                kotei_stype = "(" + Mid_A(Pre_text, kk2 + 1, kk - kk2);
                                // Stepping past the ')' lets the next pass start on whatever
                                // follows the comment.
                                kk++;
                            }

                            FO = 1;
                            break;
                        }
                    case "/":
                        {
                            kk++;
                            kotei_slash = "/";
                            FO = 1;
                            break;
                        }
                    case "X":
                        {
                            kk2 = kk;
                            // kk now points at the last character of the number after the letter,
                            // and tmp2 is that number without the letter. Example: "X12.5Y" with
                            // kk at X gives tmp2 = "12.5" and kk at '5'.
                            kk = moziNumberEnd_B(kk, Pre_text); //  コードの一番終わりの番号を示す
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2); // X以外が取得
                            // C_N = 1 tells numerical_check the value was written with a decimal
                            // point. A bare "0" is treated the same way, so X0 is handled like X0.
                            // rather than as a scaled integer.
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;  //小数点を含んでいる , もしくは 0なら
                            // kk moves from the word's last digit to the first character after it,
                            // ready for the next pass.
                            kk++;
                            // Only the last X on a line is kept. If float.Parse fails, FANUC mode
                            // puts "(X)" into the output, and the other mode moves the letter into
                            // kotei_junban at the front of the line.
                            try { kotei_X = "X" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch {
                                if (checkBoxFormatFANUC.Checked) { kotei_X += "(X)"; }
                                else { kotei_junban += "X"; }
                            }
                            // This reset matters because the cases only ever set C_N to 1. A
                            // leftover 1 would mark the next word as decimal.
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    // Y, Z, I, J, K, R, A, B, C, D, E, H, U, V and W repeat the X steps with their
                    // own fields, including the rule that treats a bare "0" as decimal.
                    case "Y":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            // The number goes through float.Parse and back to text before
                            // numerical_check, so leading and trailing zeros drop away. "Y005"
                            // reaches numerical_check as "5" with C_N = 0, and "Y12.50" arrives as
                            // "12.5" with C_N = 1.
                            try { kotei_Y = "Y" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch {
                                if (checkBoxFormatFANUC.Checked) { kotei_Y += "(Y)"; }
                                else { kotei_junban += "Y"; }

                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "Z":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_Z = "Z" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch {
                                if (checkBoxFormatFANUC.Checked) { kotei_Z += "(Z)"; }
                                else { kotei_junban += "Z"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "I":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_I = "I" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch {
                                if (checkBoxFormatFANUC.Checked) { kotei_I += "(I)"; }
                                else { kotei_junban += "I"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "J":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_J = "J" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch {
                                if (checkBoxFormatFANUC.Checked) { kotei_J += "(J)"; }
                                else { kotei_junban += "J"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;

                        }
                    case "K":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_K = "K" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_K += "(K)"; }
                                else { kotei_junban += "K"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "R":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_R = "R" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_R += "(R)"; }
                                else { kotei_junban += "R"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "A":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_A = "A" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_A += "(A)"; }
                                else { kotei_junban += "A"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "B":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_B = "B" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_B += "(B)"; }
                                else { kotei_junban += "B"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "C":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_C = "C" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_C += "(C)"; }
                                else { kotei_junban += "C"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "D":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            // D goes through numerical_check like the axis letters, so its number
                            // is normalized rather than kept as written, as O and N are.
                            try { kotei_D = "D" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_D += "(D)"; }
                                else { kotei_junban += "D"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "E":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_E = "E" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_E += "(E)"; }
                                else { kotei_junban += "E"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "H":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_H = "H" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_H += "(H)"; }
                                else { kotei_junban += "H"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "O":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            // O, N, Q and P are copied as written, without numerical_check, so the
                            // program number, sequence number, dwell and subprogram values keep
                            // their original digits. The try block cannot throw here, so the catch
                            // never runs.
                            if (tmp2.IndexOf('.', 0) >= 0) C_N = 1;
                            kk++;
                            // Example: "O0012" keeps its leading zeros and is stored as "O0012".
                            // The float round trip used for X would have shortened it to "12".
                            try { kotei_O = "O" + tmp2; }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_O += "(O)"; }
                                else { kotei_junban += "O"; }
                            }

                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "N":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            // For O, N, Q and P the decimal flag is set and then cleared without
                            // ever being read.
                            if (tmp2.IndexOf('.', 0) >= 0) C_N = 1;
                            kk++;
                            try { kotei_N = "N" + tmp2; }
                            catch
                            {
                                // A failure here would add the marker to kotei_M, not kotei_N, but
                                // string concatenation cannot throw, so this path is never taken.
                                if (checkBoxFormatFANUC.Checked) { kotei_M += "(N)"; }
                                else { kotei_junban += "N"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "G":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            // G, M, F, S and L set C_N only when a decimal point is written.
                            // Unlike the axis letters, a bare "0" does not count.
                            if (tmp2.IndexOf('.', 0) >= 0) C_N = 1;
                            kk++;
                            try
                            {
                                // G00–G03 are modal motion codes and are written only when they
                                // differ from the previous one, so repeated G01 words are dropped,
                                // even across lines. Example: G01 on two lines in a row gives G01
                                // only on the first. Other G codes pile up in kotei_G, and G4–G9
                                // get a leading zero: G4 becomes G04.
                                if (float.Parse(tmp2) < 4)
                                {
                                    // int.Parse throws on a value such as "1.5", which sends this
                                    // word to the catch branch.
                                    if (N_G != int.Parse(tmp2))
                                    {
                                        kotei_G0 = "G0" + numerical_check(C_N, float.Parse(tmp2).ToString());
                                        // N_G holds the integer value, so G1 and G01 compare equal
                                        // and the second one is dropped.
                                        N_G = int.Parse(tmp2);
                                    }
                                }
                                else if (float.Parse(tmp2) < 10)
                                {
                                    // Example: "G4" parses to 4, falls into this branch and
                                    // appends "G0" plus the numerical_check result. "G54" and
                                    // "G90" take the next branch, and all of these pile up in
                                    // kotei_G in input order.
                                    kotei_G += "G0" + numerical_check(C_N, float.Parse(tmp2).ToString());
                                }
                                else
                                {
                                    // kotei_G is written before kotei_G0 in both orders, so
                                    // "G01G90" comes out with the G90 word ahead of the motion
                                    // word.
                                    kotei_G += "G" + numerical_check(C_N, float.Parse(tmp2).ToString());
                                }
                            }
                            catch
                            {
                                // The failure can come from int.Parse as well as float.Parse.
                                // Either way only the marker, or the letter in kotei_junban,
                                // records this word.
                                if (checkBoxFormatFANUC.Checked) { kotei_G += "(G)"; }
                                else { kotei_junban += "G"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "M":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0) C_N = 1;
                            kk++;
                            try
                            {
                                // M codes below 10 get a leading zero (M3 becomes M03), and
                                // several M words on one line are all kept, in the order they
                                // appear.
                                if (float.Parse(tmp2) < 10)
                                {
                                    // Example: "M3M8" gives two entries in kotei_M, each built as
                                    // "M0" plus the numerical_check result.
                                    kotei_M = kotei_M + "M0" + numerical_check(C_N, float.Parse(tmp2).ToString());
                                }
                                else
                                {
                                    // M30 takes this branch, so no zero is added in front.
                                    kotei_M = kotei_M + "M" + numerical_check(C_N, float.Parse(tmp2).ToString());
                                }
                            }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_M += "(M)"; }
                                else { kotei_junban += "M"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "F":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            // Example: "F100" has no decimal point, so it reaches numerical_check
                            // with C_N = 0; "F0" is treated the same way.
                            if (tmp2.IndexOf('.', 0) >= 0) C_N = 1;
                            kk++;
                            try { kotei_F = "F" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch {
                                if (checkBoxFormatFANUC.Checked) { kotei_F += "(F)"; }
                                else { kotei_junban += "F"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "S":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0) C_N = 1;
                            kk++;
                            try { kotei_S = "S" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_S += "(S)"; }
                                else { kotei_junban += "S"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "L":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0) C_N = 1;
                            kk++;
                            try { kotei_L = "L" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_L += "(L)"; }
                                else { kotei_junban += "L"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "Q":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0) C_N = 1;
                            kk++;
                            // Example: "Q2000" is copied as written and stays "Q2000".
                            try { kotei_Q = "Q" + tmp2; }
                            catch {
                                if (checkBoxFormatFANUC.Checked) { kotei_Q += "(Q)"; }
                                else { kotei_junban += "Q"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "P":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0) C_N = 1;
                            kk++;
                            try { kotei_P = "P" + tmp2; }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_P += "(P)"; }
                                else { kotei_junban += "P"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "U":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            // U, V and W follow the X rules and come right after K and H in both
                            // output orders.
                            try { kotei_U = "U" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_U += "(U)"; }
                                else { kotei_junban += "U"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "V":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_V = "V" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_V += "(V)"; }
                                else { kotei_junban += "V"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }
                    case "W":
                        {
                            kk2 = kk;
                            kk = moziNumberEnd_B(kk, Pre_text);
                            tmp2 = Mid_A(Pre_text, kk2 + 1, kk - kk2);
                            if (tmp2.IndexOf('.', 0) >= 0 || tmp2 == "0") C_N = 1;
                            kk++;
                            try { kotei_W = "W" + numerical_check(C_N, float.Parse(tmp2).ToString()); }
                            catch
                            {
                                if (checkBoxFormatFANUC.Checked) { kotei_W += "(W)"; }
                                else { kotei_junban += "W"; }
                            }
                            C_N = 0;
                            FO = 1;
                            break;
                        }

                    // A newline reached with FO still 0 means nothing was parsed since the last
                    // flush, so the line is stored empty. This keeps the output's line count
                    // aligned with Mojoretu.
                    case "\n":
                        {
                            if (FO == 0)
                            {
                                Mojoretu[NN] = "";
                                kk++;
                                // kk and NN step together here, as they do in the flush, which
                                // keeps one slot for each consumed newline.
                                NN++;

                            }
                            break;
                        }
                    default:
                        {
                            // Any character that is not a known address letter is kept in
                            // kotei_moji, in order, and written near the end of the line.
                            kotei_moji += Mid_A(Pre_text, kk, 1);
                            // Moving one character at a time keeps the digits of a stray number
                            // apart. Example: "123" outside any word adds '1', '2' and '3' over
                            // three passes.
                            kk++;
                            FO = 1;
                            break;
                        }
                }

                // The line is flushed only when the next character is the newline. Parsed words
                // are stored in separate fields, so the output order is fixed by the concatenation
                // below, not by the order in the input.
                kk2 = Pre_text.IndexOf('\n', kk);

                // Right after an empty line, this test looks at the next character. A second
                // newline in a row is therefore flushed here with every field empty, which still
                // stores an empty string, because in non-FANUC mode kotei_junban and kotei_moji
                // are both empty and no space is added.
                if (kk2 == kk)
                {
                    // The checkbox is read at every flush. The same checkbox decided, in each
                    // catch, whether markers went into the fields or into kotei_junban, so both
                    // stay consistent as long as it is not toggled while formatting runs.
                    if (checkBoxFormatFANUC.Checked)
                    {
                        // This is the FANUC order. Letters that failed to parse appear as "(X)"
                        // markers inside their own fields, and the unknown characters in
                        // kotei_moji go just before the comment.
                        Mojoretu[NN] = kotei_slash + kotei_O + kotei_N + kotei_D + kotei_G + kotei_G0 + kotei_X + kotei_Y + kotei_Z + kotei_R + kotei_I + kotei_J + kotei_K + kotei_H + kotei_U + kotei_V + kotei_W + kotei_A + kotei_B + kotei_C + kotei_E + kotei_S + kotei_M + kotei_F + kotei_L + kotei_P + kotei_Q + kotei_moji + kotei_stype;
                    }
                    else
                    {
                        // In the other mode, letters that failed to parse and the unknown
                        // characters lead the line, followed by a space, and Q moves to the front
                        // of the address words.
                        if (kotei_junban + kotei_moji != "")
                        {
                            // Example: with "?X10." in this mode, '?' sits in kotei_moji, so
                            // kotei_junban becomes "? " and the line starts with "? " before the X
                            // word.
                            kotei_junban = kotei_junban + kotei_moji + " ";
                        }
                        // kotei_moji is not listed here because it was already folded into
                        // kotei_junban above.
                        Mojoretu[NN] = kotei_slash + kotei_junban + kotei_Q + kotei_O + kotei_N + kotei_D + kotei_G + kotei_G0 + kotei_X + kotei_Y + kotei_Z + kotei_R + kotei_I + kotei_J + kotei_K + kotei_H + kotei_U + kotei_V + kotei_W + kotei_A + kotei_B + kotei_C + kotei_E + kotei_S + kotei_M + kotei_F + kotei_L + kotei_P + kotei_stype;

                    }
                    // Every field is cleared after a flush so nothing carries into the next line.
                    // N_G is deliberately left as it is, because the motion code is modal across
                    // lines.
                    kotei_junban = "";
                    kotei_slash = "";
                    kotei_Q = "";
                    kotei_X = "";
                    kotei_Y = "";
                    kotei_Z = "";
                    kotei_I = "";
                    kotei_J = "";
                    kotei_K = "";
                    kotei_R = "";
                    kotei_U = "";
                    kotei_V = "";
                    kotei_W = "";
                    kotei_A = "";
                    kotei_B = "";
                    kotei_C = "";
                    kotei_E = "";
                    kotei_M = "";
                    kotei_O = "";
                    kotei_H = "";
                    kotei_N = "";
                    kotei_D = "";
                    kotei_M = "";
                    kotei_S = "";
                    kotei_G = "";
                    kotei_G0 = "";
                    kotei_F = "";
                    kotei_L = "";
                    kotei_P = "";
                    kotei_moji = "";
                    kotei_stype = "";
                    // This steps over the newline that triggered the flush.
                    kk++;
                    NN++;
                }
            }
            #endregion
            // Example: "A\nB\n" has LINE = 2, gives two slots and joins them into two lines with
            // one '\n' between them, so the input's trailing newline is not in the result.
            tmp1 = String.Join("\n", Mojoretu);
            return tmp1;
        }

        /// <summary>
        /// Converts CAM_text with Offset_kakou, using the offset box and the milling/turning mode
        /// from checkBoxOffset, and writes the result to richTextBox2. Invalid numbers are replaced
        /// by defaults and reported in a message box, but the conversion still runs with the
        /// default. Only an empty source box or DXF keywords end the click early.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)
        {
            // Which box must hold text depends on checkBox1: richTextBox1 when it is unchecked and
            // richTextBox2 when it is checked. An empty box ends the click with no message.
            if (richTextBox1.Text == "" && checkBox1.Checked == false)
            {
                return;
            }

            if (richTextBox2.Text == "" && checkBox1.Checked == true)
            {
                return;
            }
            // The checks below read CAM_text, so they come after this call.
            LineCheckAndTextCopy();

            if (checkBox1.Checked == false)
            {

                // These are DXF section keywords; the check stops a drawing file from being run
                // through the offset conversion as if it were G-code.
                Match match2 = Regex.Match(CAM_text, "(SECTION|HEADER|ENTITIES)");

                // Regex.Match here is case-sensitive and searches the whole text, so a program
                // with a comment containing one of these words is refused in the same way.
                if (match2.Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }

            try
            {
                float aaa = float.Parse(textBoxOffset.Text);
                // A zero or negative offset is reported and replaced by 2.0, and the click goes on
                // with that value rather than stopping.
                if (aaa <= 0)
                {
                    MessageBox.Show("径補正量は\n0を超える数値を入力してください");
                    textBoxOffset.Text = "2.0";
                }
                else
                {
                    // A value typed without a decimal point is read as thousandths. Example:
                    // "2000" becomes 2.0 and is written back to the box before it is used.
                    if (textBoxOffset.Text.IndexOf('.', 0) < 0)
                    {
                        aaa = aaa * 0.001f;
                        // The scaled value is passed with flag 1, the same flag NC_format uses for
                        // numbers written with a decimal point.
                        textBoxOffset.Text = numerical_check(1, aaa.ToString());
                    }
                }
            }
            catch
            {
                MessageBox.Show("径補正量は\n0を超える数値を入力してください");
                textBoxOffset.Text = "2.0";
            }
            // The nose radius number is checked only in turning mode, when checkBoxOffset is
            // unchecked.
            if (checkBoxOffset.Checked == false)
            {
                try
                {
                    // int.Parse rejects text such as "3.0", which is reset to 3 like any other
                    // invalid entry.
                    int bbb = int.Parse(textBoxNoseR_Num.Text);
                    // This allows 0 to 10 even though the message asks for 1 to 9 or 0; an invalid
                    // value is reset to 3.
                    if (bbb < 0 || bbb > 10)
                    {
                        MessageBox.Show("仮想刃先番号は\n1～9(0)を入力してください");
                        textBoxNoseR_Num.Text = "3";
                    }
                }
                catch
                {
                    MessageBox.Show("仮想刃先番号は\n1～9(0)を入力してください");
                    textBoxNoseR_Num.Text = "3";
                }
            }
            // textBoxOffset is parsed again here, so the value used is the one corrected above or
            // the default that replaced it.
            richTextBox2.Text = Offset_kakou(CAM_text, float.Parse(textBoxOffset.Text), checkBoxOffset.Checked);
        }

        /// <summary>
        /// Turns compensated moves into plain coordinates with Offset_kakou, always passing true as
        /// the mode flag, and can then split arcs into straight moves with NC_G0203chengeG01. A
        /// header comment naming the format is placed at the top of richTextBox2. An offset of 0 is
        /// accepted here and skips Offset_kakou.
        /// </summary>
        private void button40_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "" && checkBox1.Checked == false)
            {
                return;
            }

            if (richTextBox2.Text == "" && checkBox1.Checked == true)
            {
                return;
            }
            LineCheckAndTextCopy();

            #region 半径補正数値入力エラー確認
            try
            {
                float aaa = float.Parse(textBoxOffset2.Text);
                // Here 0 is allowed and means no radius conversion; only arc splitting can then
                // still run.
                if (aaa < 0)
                {
                    MessageBox.Show("径補正量は\n0以上の数値を入力してください\n（0の場合は径補正はそのままです）");
                    textBoxOffset2.Text = "2.0";
                }
                else
                {
                    // Example: "500" typed without a point becomes 0.5 here, under the same
                    // thousandths rule as button38_Click.
                    if (textBoxOffset2.Text.IndexOf('.', 0) < 0)
                    {
                        aaa = aaa * 0.001f;
                        textBoxOffset2.Text = numerical_check(1, aaa.ToString());
                    }
                }
            }
            catch
            {
                MessageBox.Show("径補正量は\n0以上の数値を入力してください\n（0の場合は径補正はそのままです）");
                textBoxOffset2.Text = "2.0";
            }

            #endregion

            // Every branch re-reads textBoxOffset2, so the corrected or defaulted value decides
            // which branch runs.
            if (F17checkBoxPSG0203toG01.Checked && float.Parse(textBoxOffset2.Text) > 0)
            {
                // Any existing format-header comments are removed before a new one is added, so
                // running the conversion again does not stack headers.
                CAM_text = CAM_text.Replace("(径補正G41,G42を使わない形式)\n", "");
                // These replacements change the CAM_text field itself, so later clicks read the
                // stripped text.
                CAM_text = CAM_text.Replace("(径補正 G41,G42 と )\n(円,円弧 G02,G03 を使わない形式)\n", "");
                CAM_text = CAM_text.Replace("(円,円弧 G02,G03 を使わない形式)\n", "");
                richTextBox2.Text = "(径補正 G41,G42 と )\n(円,円弧 G02,G03 を使わない形式)\n" + Offset_kakou(CAM_text, float.Parse(textBoxOffset2.Text), true);
            }
            else if (F17checkBoxPSG0203toG01.Checked && float.Parse(textBoxOffset2.Text) == 0)
            {
                CAM_text = CAM_text.Replace("(円,円弧 G02,G03 を使わない形式)\n", "");
                // With an offset of 0 no compensation runs. CAM_text goes out unchanged apart from
                // the header, and the arc splitting below works on it.
                richTextBox2.Text = "(円,円弧 G02,G03 を使わない形式)\n" + CAM_text;
            }
            else if (float.Parse(textBoxOffset2.Text) > 0)
            {
                // Only the first line of a combined header is removed here, together with any
                // earlier radius-only header.
                CAM_text = CAM_text.Replace("(径補正 G41,G42 と )\n", "");
                CAM_text = CAM_text.Replace("(径補正G41,G42を使わない形式)\n", "");
                richTextBox2.Text = "(径補正G41,G42を使わない形式)\n" + Offset_kakou(CAM_text, float.Parse(textBoxOffset2.Text), true);
            }
            else
            {
                // In this case richTextBox2 keeps its text, and because the arc option is off,
                // nothing further runs.
                MessageBox.Show("G02G03→G01へのチェックが無く\n径補正量が 0 なので\n変換しません。");
            }

            // If both header lines ended up together in either order, they are merged into the
            // single combined two-line header.
            richTextBox2.Text = richTextBox2.Text.Replace("(径補正G41,G42を使わない形式)\n(円,円弧 G02,G03 を使わない形式)\n", "(径補正 G41,G42 と )\n(円,円弧 G02,G03 を使わない形式)\n");
            richTextBox2.Text = richTextBox2.Text.Replace("(円,円弧 G02,G03 を使わない形式)\n(径補正G41,G42を使わない形式)\n", "(径補正 G41,G42 と )\n(円,円弧 G02,G03 を使わない形式)\n");

            // The chord length is validated only when arc splitting is on. Splitting reads
            // richTextBox2 after the two header forms have been merged.
            if (F17checkBoxPSG0203toG01.Checked)
            {
                #region 弦の長さ数値入力エラー確認

                try
                {
                    // A non-number, or a value of 0 or below, is replaced by 0.5 and splitting
                    // still runs.
                    float aaa = float.Parse(F17textBoxGEN.Text);
                    if (aaa <= 0)
                    {
                        MessageBox.Show("分割する弦の長さに\n0を超える数値を入力してください");
                        F17textBoxGEN.Text = "0.5";
                    }
                    else
                    {
                        // This normalizes only the box text through numerical_check; unlike the
                        // offset boxes, no thousandths scaling is done here.
                        F17textBoxGEN.Text = numerical_check(1, F17textBoxGEN.Text.ToString());
                    }
                }
                catch
                {
                    MessageBox.Show("分割する弦の長さに\n0を超える数値を入力してください");
                    F17textBoxGEN.Text = "0.5";
                }
                #endregion
                // Arcs are split into straight moves after the offset step, so the chord length
                // applies to the already-compensated path.
                richTextBox2.Text = NC_G0203chengeG01(richTextBox2.Text, float.Parse(F17textBoxGEN.Text)) + "\n";
            }

        }

        /// <summary>
        /// Switches the compensation group between milling and turning wording. Checked shows the
        /// milling labels and the acute-R option. Unchecked shows the turning labels and the nose-R
        /// number box that button38_Click validates.
        /// </summary>
        private void checkBoxOffset_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxOffset.Checked)
            {
                checkBoxOffset.Text = "フライス系";
                label194.Text = "径補正量";
                label194.Left = 122;
                // Changing the mode always resets the offset to that mode's default: 2.0 for
                // milling and 0.4 for turning nose radius.
                textBoxOffset.Text = "2.0";
                groupBox_textBoxOffset.Text = "径補正を座標変換（G41/G42～G40 → 座標値）";
                textBoxNoseR_Num.Visible = false;
                F111checkBoxAcuteR.Visible = true;
            }
            else
            {
                checkBoxOffset.Text = "旋盤系　        仮想刃先番号：";
                label194.Text = "ﾉｰｽﾞR補正";
                label194.Left = 118;
                textBoxOffset.Text = "0.4";
                groupBox_textBoxOffset.Text = "ﾉｰｽﾞR補正を座標変換（G41/G42～G40 → 座標値）";
                textBoxNoseR_Num.Visible = true;
                F111checkBoxAcuteR.Visible = false;
            }
        }

        /// <summary>
        /// The checkbox caption shows the code it selects: G41 when checked and G42 when not.
        /// </summary>
        private void F12_checkBoxWireOffset_CheckedChanged(object sender, EventArgs e)
        {
            if (F12_checkBoxWireOffset.Checked)
            {
                F12_checkBoxWireOffset.Text = "G41";
            }
            else
            {
                F12_checkBoxWireOffset.Text = "G42";
            }
        }

        /// <summary>
        /// Restores the header and footer template for the selected coordinate-system radio button
        /// and stores it in Settings.Default under that choice's own keys. The G92 and G54
        /// templates begin and end with '%' lines, while the third template has none.
        /// </summary>
        private void button32_Click(object sender, EventArgs e)
        {
            //（宣言部）
            if (F12radioButtonG92.Checked)
            {
                textBox_hetter.Text = "%\r\nO1001\r\nG17G40G80G90\r\nG92";
                textBox_futter.Text = "M05\r\nM30\r\n%\r\n";
                // Each coordinate-system choice saves its template to its own setting, so the G92,
                // G54 and G15 templates do not overwrite each other.
                NCx2.Properties.Settings.Default.D_F12hetterG92 = textBox_hetter.Text;
                // Assigning to Settings.Default changes only the values in memory. They reach the
                // user config file when Settings.Default.Save is called.
                NCx2.Properties.Settings.Default.D_F12futterG92 = textBox_futter.Text;
            }
            else if (F12radioButtonG54.Checked)
            {
                textBox_hetter.Text = "%\r\nO1001\r\nG54\r\nG17G40G80G90\r\n";
                textBox_futter.Text = "M05\r\nM30\r\n%\r\n";
                NCx2.Properties.Settings.Default.D_F12hetterG54 = textBox_hetter.Text;
                NCx2.Properties.Settings.Default.D_F12futterG54 = textBox_futter.Text;
            }
            else
            {
                textBox_hetter.Text = "G15H1\r\nG17G40G80G90\r\n";
                textBox_futter.Text = "M05\r\nM30\r\n";
                NCx2.Properties.Settings.Default.D_F12hetterG15 = textBox_hetter.Text;
                NCx2.Properties.Settings.Default.D_F12futterG15 = textBox_futter.Text;
            }
        }

        /// <summary>
        /// Restores the tool-change header and footer templates. In both branches the keys ending
        /// in _So get the "%...T84" template and the keys without that suffix get the M20 template,
        /// so each key always receives the same text whichever pair is shown.
        /// </summary>
        private void button33_Click(object sender, EventArgs e)
        {
            //（工具交換部）
            if (F12_checkBox_MorS.Checked)
            {
                textBox_hetter2.Text = "M20\r\nM78\r\nM78\r\nM80\r\nM82\r\nM84\r\nG90\r\n";
                textBox_futter2.Text = "G40G01X0Y0\r\nM02\r\n";
                // The template saved to settings is the opposite variant from the one shown in the
                // boxes, so both variants get reset by one click.
                NCx2.Properties.Settings.Default.D_textBox_hetter2_So = "%\r\nG90\r\nT84\r\n";
                NCx2.Properties.Settings.Default.D_textBox_futter2_So = "G40G01X0Y0\r\nM02\r\n%\r\n";
            }
            else
            {
                textBox_hetter2.Text = "%\r\nG90\r\nT84\r\n";
                textBox_futter2.Text = "G40G01X0Y0\r\nM02\r\n%\r\n";
                NCx2.Properties.Settings.Default.D_textBox_hetter2 = "M20\r\nM78\r\nM78\r\nM80\r\nM82\r\nM84\r\nG90\r\n";
                NCx2.Properties.Settings.Default.D_textBox_futter2 = "G40G01X0Y0\r\nM02\r\n";
            }
        }

        /// <summary>
        /// Restores the drilling memo and main-program templates for both template sets and shows
        /// one pair. When F12checkBoxDrillCAM_FO is checked it shows the pair whose memo lists
        /// G98/G99 and whose main program starts with O1000; when unchecked it shows the pair using
        /// G15H1 and CALL.
        /// </summary>
        private void button41_Click(object sender, EventArgs e)
        {
            // All four drilling templates are reset in settings first; the checkbox then only
            // chooses which pair is shown.
            NCx2.Properties.Settings.Default.D_textBox_D_memoF = "G98：I点復帰\r\nG99：R点復帰\r\nG73 XYZR Q F(高速深穴)\r\nG74 XYZR P F(逆タップ)\r\nG76 XYZR QP F(ボーリング)\r\nG80 キャンセル\r\nG81 XYZR F(スポット)\r\nG82 XYZR P F(ボーリング)\r\nG83 XYZR Q F(深穴)\r\nG84 XYZR P F(タップ)\r\nG85 XYZR F(ボーリング)\r\nG86 〃\r\nG87 XYZR Q P F(ボーリング)\r\n";
            NCx2.Properties.Settings.Default.D_textBox_D_MainPF = "O1000(MAIN)\r\nG54G17G80\r\nG91G28Z0\r\nG90G00X0Y0\r\nG43Z100.H1(H1 -CHECK-)\r\nS1000M03\r\nZ5.\r\nG98G81Z-4.R2.F100L0\r\nM98P3001(SUB)\r\nG80\r\nM30\r\n";

            NCx2.Properties.Settings.Default.D_textBox_D_memoO = "M52：上限復帰レベル\r\nM53：指定点復帰（G71）\r\nM54：R点復帰\r\nG71：戻り点指定(ABSのみ)\r\nG73 XYZR Q F(高速深穴)\r\nG74 XYZR P F(逆タップ)\r\nG76 XYZR QP F(ボーリング)\r\nG80 キャンセル\r\nG81 XYZR F(スポット)\r\nG82 〃\r\nG83 XYZR Q F(深穴)\r\nG84 XYZR P F(タップ)\r\nG85 XYZR F(ボーリング)\r\nG89 〃\r\nG86 XYZR F(ボーリング)\r\nG87 XYZR Q P F(バックボーリング)\r\n";
            NCx2.Properties.Settings.Default.D_textBox_D_MainPO = "(MAIN)\r\nG15H1\r\nG17G80\r\nG90G00X0Y0\r\nG56Z100.HA\r\nS1000M03\r\nZ5.\r\nNCYL G81Z-4.R2.F100\r\nCALL O3001(SUB)\r\nG80\r\nM30\r\n";

            // The boxes are filled from the settings just written, so they match the stored text
            // exactly.
            if (F12checkBoxDrillCAM_FO.Checked)
            {
                textBox_D_memo.Text = NCx2.Properties.Settings.Default.D_textBox_D_memoF;
                textBox_D_MainP.Text = NCx2.Properties.Settings.Default.D_textBox_D_MainPF;
            }
            else
            {
                textBox_D_memo.Text = NCx2.Properties.Settings.Default.D_textBox_D_memoO;
                textBox_D_MainP.Text = NCx2.Properties.Settings.Default.D_textBox_D_MainPO;


            }
        }

        /// <summary>
        /// Swaps the captions of the replacement fields and the direction of the arrows. When
        /// checked, labels 169 and 172 read 置換後, labels 170 and 171 read 置換前, and both arrows point
        /// left; when unchecked, the captions swap back and the arrows point right.
        /// </summary>
        private void F114checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (F114checkBox.Checked)
            {
                F114checkBox.Text = "逆変換";

                label169.Text = "置換後";
                label170.Text = "置換前";
                label172.Text = "置換後";
                label171.Text = "置換前";
                label183.Text = "←";
                label193.Text = "←";
            }
            else
            {
                F114checkBox.Text = "正変換";

                label169.Text = "置換前";
                label170.Text = "置換後";
                label172.Text = "置換前";
                label171.Text = "置換後";
                label183.Text = "→";
                label193.Text = "→";
            }
        }

        /// <summary>
        /// Shows the two feed boxes and their label only when feed is on, and switches the caption
        /// between 送り有 and 送り無 to match.
        /// </summary>
        private void F12_checkBox_FeedON_CheckedChanged(object sender, EventArgs e)
        {
            if (F12_checkBox_FeedON.Checked)
            {
                label199.Visible = true;
                F12_textBoxFeed1.Visible = true;
                F12_textBoxFeed2.Visible = true;
                F12_checkBox_FeedON.Text = "送り有";
            }
            else
            {
                label199.Visible = false;
                F12_textBoxFeed1.Visible = false;
                F12_textBoxFeed2.Visible = false;

                F12_checkBox_FeedON.Text = "送り無";
            }
        }
    }
}
