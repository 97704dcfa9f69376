/*
 * Partial Form1 handlers for the FLEX and floor-braze tabs: checkbox and radio handlers restyle or
 * refill mill-conversion controls, menu items and buttons open Form4 or Form7, and three
 * conversion buttons rewrite NC text. button3_Click picks a source box, checks the approach height
 * in textBoxZapp2 and passes the text to G00Z_Division_L. G00Z_Division_L scans the text one
 * character at a time, tracks X/Y/Z in millimetres, and rebuilds each line with absolute
 * coordinates, splitting rapid Z moves at the approach height. Its result then passes through
 * Modality_B. The handlers share the form fields form4, form7, Form1Instance, countGyou and
 * CAM_text, and values kept in Settings.Default.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NCx2;
using NCx2.Properties;



namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        #region E06～08NC前工程FLEX

        #region ﾌﾛｱﾌﾞﾚｲｽﾞ

        #region ﾁｪｯｸ　F121
        /// <summary>
        /// Switches the mill group between the plain layout and the contour layout that starts from
        /// a start circle. The contour layout makes the group taller, moves the button down and
        /// shrinks the header/footer boxes to make room. Every size and position set in one branch
        /// is set back in the other, so a new control moved here must be handled in both branches.
        /// </summary>
        private void F121checkBoxMany_CheckedChanged(object sender, EventArgs e)
        {
            if (F121checkBoxMany.Checked)
            {
                groupBox19.Text = "ミル加工（G17平面) - 始点指定の輪郭用";
                groupBox19.Height = 106;
                F121checkBoxMany.ForeColor = Color.OrangeRed;

                buttonMillCAM.Top = 111;
                buttonMillCAM.Height = 40;
                buttonMillCAM.Text = "輪郭\n変換";

                textBox_hetter.Height = 28;
                textBox_hetter.Width = 158;
                textBox_hetter.Top = 122;

                textBox_futter.Height = 28;
                textBox_futter.Width = 158;
                textBox_futter.Top = 122;
                textBox_futter.Left = 166;

                label_hetter.Top = 109;
                label_futter.Top = 109;
                label_futter.Left = 168;

                buttonMillCAM.ForeColor = Color.OrangeRed;

                toolTip1.SetToolTip(this.buttonMillCAM, "輪郭加工用のNCデータ作成をします。\nスタート円直径で指定された円を基点としたプログラムを作成します。");
            }
            else
            {
                groupBox19.Text = "ミル加工（G17平面)";
                groupBox19.Height = 76;
                F121checkBoxMany.ForeColor = Color.Gray;

                buttonMillCAM.Top = 77;
                buttonMillCAM.Height = 20;
                buttonMillCAM.Text = "変換";

                textBox_hetter.Height = 48;
                textBox_hetter.Width = 178;
                textBox_hetter.Top = 97;

                textBox_futter.Height = 48;
                textBox_futter.Width = 178;
                textBox_futter.Top = 97;
                textBox_futter.Left = 186;

                label_hetter.Top = 82;
                label_futter.Top = 82;
                label_futter.Left = 188;

                buttonMillCAM.ForeColor = Color.Black;

                toolTip1.SetToolTip(this.buttonMillCAM, "ミーリング加工用のNCデータ作成をします。\nDXFファイルのみ対応\n線、円弧、円（始点終点はＸ軸正の位置）、ポリライン(POLYLINE、LWPOLYLINE)に対応。\n※スプライン、楕円などには非対応です。");
            }
        }

        /// <summary>
        /// The checkbox caption shows the compensation code currently chosen: G41 when checked, G42
        /// when not.
        /// </summary>
        private void F121_checkBoxOffsetG412_CheckedChanged(object sender, EventArgs e)
        {
            if (F121_checkBoxOffsetG412.Checked)
            {
                F121_checkBoxOffsetG412.Text = "G41";
            }
            else
            {
                F121_checkBoxOffsetG412.Text = "G42";
            }
        }
        #endregion

        #region 描画メニュー
        /// <summary>
        /// Stores choice 1 in the settings and forces a fresh Form4, then applies the saved
        /// maximized or normal state to it.
        /// </summary>
        private void 描画toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Settings.Default.D_F1TextChoiceNum = 1;
            // Closing a shown modeless form disposes it, so the IsDisposed test below always
            // builds a new Form4 that reads the settings just written.
            if (form4 != null) form4.Close();
            Settings.Default.D_F4tabControl1 = 0;

            // Form1Instance is assigned before the new Form4 is created.
            Form1Instance = this;

            if (form4 == null || form4.IsDisposed)
            {
                form4 = new Form4();
                form4.Show();
            }

            form4.Activate();

            if (Settings.Default.D_Form4_SizeMaximum)
            {
                form4.WindowState = FormWindowState.Maximized;
            }
            else
            {
                form4.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Same as the first drawing menu item, except that it stores choice 2.
        /// </summary>
        private void 描画toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Settings.Default.D_F1TextChoiceNum = 2;
            if (form4 != null) form4.Close();
            Settings.Default.D_F4tabControl1 = 0;

            Form1Instance = this;

            if (form4 == null || form4.IsDisposed)
            {
                form4 = new Form4();
                form4.Show();
            }

            form4.Activate();

            if (Settings.Default.D_Form4_SizeMaximum)
            {
                form4.WindowState = FormWindowState.Maximized;
            }
            else
            {
                form4.WindowState = FormWindowState.Normal;
            }
        }
        #endregion

        #region GROUP - ﾌﾛｱﾌﾞﾚｲｽﾞ - (F16-15)：ミーリング
        /// <summary>
        /// Converts the NC text in the input box, or the output box when checkBox1 is set, and
        /// writes the result to the output box. An empty source returns without doing anything.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "" && checkBox1.Checked == false) return;
            if (richTextBox2.Text == "" && checkBox1.Checked == true) return;
            countGyou = Line_check(countGyou);
            Int32 N2 = countGyou;
            String[] CAMtext1 = new String[N2];
            String Ctext = "";
            if (checkBox1.Checked == true)
            {
                Ctext = richTextBox2.Text + "\n";
            }
            else
            {
                // A trailing newline is added so that the last line also ends in "\n", which the
                // scanner needs before it writes out a line.
                Ctext = richTextBox1.Text + "\n";
                //SECTION を含む場合はdxfファイルと判断してメッセージを表示する、
                if (Regex.Match(Ctext, "(SECTION|HEADER|ENTITIES)").Success == true)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }

            try
            {
                // Checks that the approach height parses and writes it back through
                // numerical_check(1, …). If it does not parse, the box is reset to "5." before the
                // conversion reads it again.
                float Float_G00Zapp = Single.Parse(textBoxZapp2.Text);
                textBoxZapp2.Text = numerical_check(1, Single.Parse(textBoxZapp2.Text).ToString());
            }
            catch
            {
                MessageBox.Show("Z方向の基準高さに\n数値を入力して下さい");
                textBoxZapp2.Text = "5.";
            }

            richTextBox2.Text = G00Z_Division_L(Ctext);
        }

        /// <summary>
        /// Rebuilds NC text line by line. Each letter word moves the scan index past its number and
        /// updates modal state: the position, the motion code G_num, the feed, and G90 or G91. When
        /// the scan reaches a line's newline, the line is written as G words + X + Y + Z + copied
        /// characters + comments. A line with no axis word keeps only its other G words, copied
        /// characters and comments. Its G00–G03 and F words act only as modal state and reach the
        /// output with the next move.
        /// </summary>
        private String G00Z_Division_L(String NCtext)
        {
            // G28 becomes a one-character marker, so the scanner treats the whole G28 line as one
            // token copied as written, not as a G word with axes.
            NCtext = NCtext.Replace("G28", "鰐");
            // Runs of blank lines are collapsed from long to short, so most of them end as a
            // single newline.
            NCtext = NCtext.Replace("\n\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n\n", "\n");
            NCtext = NCtext.Replace("\n\n", "\n");
            //改行数=配列の要素数　に等しい（多い）
            int i_Mojilen = NCtext.Length - NCtext.Replace("\n", "").Length;

            //----------配列を宣言する
            Int32 countGyou = 0;
            Int32 countKome = 0;
            string[] NCtext2 = new string[i_Mojilen];

            string moji2;
            String Number_str = "";
            Int32 moji_end = 0;
            Int32 moji_start = 0;
            Int32 NCtext_Length = NCtext.Length;
            Int32 Gcode_R = 0;

            Int32 Mstart;

            float G00X = 0;
            float G00Y = 0;
            float G00Z = 0;
            // G00X/Y/Z hold the tracked position in millimetres, and the …O fields hold the value
            // from before the latest word on that axis. G00U/V/W hold the latest increment and are
            // cleared after each line. G00F is the modal feed.
            float G00G = 0;
            float G00U = 0;
            float G00V = 0;
            float G00W = 0;
            float G00F = 0;
            float G00XO = 0;
            float G00YO = 0;
            float G00ZO = 0;

            string G_txt = "";
            string X_txt = "";
            string Y_txt = "";
            string Z_txt = "";
            string Com_txt = "";
            string NCtext4 = "";
            // A1–A3 flag that U, V or W appeared on the current line. X1–Z1 flag any word that
            // moved X, Y or Z.
            bool A1 = false;
            bool A2 = false;
            bool A3 = false;
            // G90 is the modal absolute/incremental state of the input. The output always carries
            // absolute X/Y/Z values.
            bool G90 = true;
            bool G90_again = false;

            bool X1 = false;
            bool Y1 = false;
            bool Z1 = false;
            // G is set by G92 or G50 and stays set across lines until the next G00–G03 word. While
            // it is set, axis values are written plainly, without the Z-approach logic.
            bool G = false;
            bool X_first = true, Y_first = true, Z_first = true;

            int G_num = 0;

            // Approach height in mm. Rapid Z moves that cross it are split at this height.
            float Float_Gdaizyou_pls_Doban_Z = Single.Parse(textBoxZapp2.Text);

            progressBar1.Maximum = i_Mojilen;//ﾌﾟﾛｸﾞﾚｽﾊﾞｰに最大値をセット--------------------------------------------------------------------
            while (NCtext_Length - 1 >= moji_start)
            {
                moji2 = Mid_A(NCtext, moji_start, 1);
                // Gcode_R is cleared for each character and set by every case that uses up text.
                // The newline case therefore acts only on a newline at the start of a line, which
                // marks a blank line.
                Gcode_R = 0;
                switch (moji2)
                {
                    case "(":
                        Mstart = moji_start;
                        // If no ')' comes before the end of the line, the comment runs to the line
                        // end and a ')' is added. Otherwise the copied text already includes the
                        // ')' and the scan resumes after it.
                        if (NCtext.IndexOf(')', moji_start) < 0 || NCtext.IndexOf(')', moji_start) > NCtext.IndexOf('\n', moji_start))//return
                        {//izyou
                            moji_start = NCtext.IndexOf('\n', moji_start);
                            Com_txt = Com_txt + "(" + Mid_A(NCtext, Mstart + 1, moji_start - Mstart - 1) + ")";
                        }
                        else//izyou
                        {//modoru
                            moji_start = NCtext.IndexOf(')', moji_start);
                            Com_txt = Com_txt + "(" + Mid_A(NCtext, Mstart + 1, moji_start - Mstart);
                            moji_start = moji_start + 1;
                        }
                        Gcode_R = 1;
                        break;
                    case "鰐":
                        Mstart = moji_start;
                        moji_start = NCtext.IndexOf('\n', moji_start);
                        // The G28 line replaces any comment gathered so far and is stored together
                        // with its words. Its axis words are not parsed, so the tracked position
                        // does not change. Example: "G91G28Z0." gives G_txt "G91" and Com_txt
                        // "G28Z0.", so the output line is "G91G28Z0.".
                        Com_txt = "G28" + Mid_A(NCtext, Mstart + 1, moji_start - Mstart - 1);
                        // A G28 read under G91 keeps its G91, as its words are copied unchanged.
                        if (G90 == false) G_txt = G_txt.Replace("G90", "") + "G91";
                        Gcode_R = 1;
                        break;
                    case "X":
                        Mstart = moji_start;
                        // moziNumberEnd_B gives the index of the number's last character, so the
                        // number is read from the character after the letter up to that index, and
                        // the scan goes on after it.
                        moji_start = moziNumberEnd_B(moji_start, NCtext);
                        Number_str = Mid_A(NCtext, Mstart + 1, moji_start - Mstart);
                        // A number with a decimal point, or a plain "0", is taken as millimetres.
                        // Any other integer counts as micrometres: X1000 gives 1.0 mm and X1.
                        // gives 1 mm.
                        if (Number_str.IndexOf('.', 0) >= 0 || Number_str == "0") countKome = 1;
                        moji_start = moji_start + 1;
                        G00XO = G00X;
                        try
                        {
                            // Under G90 the value replaces the position. Under G91 it is added to
                            // it, so the tracked X stays absolute. For example, X2. after X10.
                            // under G91 gives 12.
                            if (G90 == true)
                            {
                                if (countKome == 0)
                                {
                                    G00X = Single.Parse(Number_str) * 0.001f;
                                }
                                else
                                {
                                    G00X = Single.Parse(Number_str);
                                }
                            }
                            else
                            {
                                if (countKome == 0)
                                {
                                    G00X = G00X + Single.Parse(Number_str) * 0.001f;
                                }
                                else
                                {
                                    G00X = G00X + Single.Parse(Number_str);
                                }
                            }
                        }
                        catch
                        {
                            // If parsing fails, the message shows the line number and the position
                            // keeps its old value.
                            MessageBox.Show(System.Convert.ToString(countGyou + 1) + "行目の　X　に数値がありません");
                        }
                        countKome = 0;
                        Gcode_R = 1;
                        X1 = true;
                        break;
                    case "Y":
                        Mstart = moji_start;
                        moji_start = moziNumberEnd_B(moji_start, NCtext);//(Number_str代入(III);1-3:小数チェック)指定している場所から、数値を行末までチェックしてﾒｯｾｰｼﾞﾎﾞｯｸｽの取得
                        Number_str = Mid_A(NCtext, Mstart + 1, moji_start - Mstart);
                        if (Number_str.IndexOf('.', 0) >= 0 || Number_str == "0") countKome = 1;//小数チェック
                        moji_start = moji_start + 1;//Yの次文字
                        G00YO = G00Y;
                        try
                        {
                            if (G90 == true)
                            {
                                if (countKome == 0)
                                {
                                    G00Y = Single.Parse(Number_str) * 0.001f;
                                }
                                else
                                {
                                    G00Y = Single.Parse(Number_str);
                                }
                            }
                            else
                            {
                                if (countKome == 0)
                                {
                                    G00Y = G00Y + Single.Parse(Number_str) * 0.001f;
                                }
                                else
                                {
                                    G00Y = G00Y + Single.Parse(Number_str);
                                }
                            }//こめ処理ここまで
                        }
                        catch
                        {
                            MessageBox.Show(System.Convert.ToString(countGyou + 1) + "行目の　Y　に数値がありません");
                        }
                        countKome = 0;//次のための小数チェック
                        Gcode_R = 1;
                        Y1 = true;
                        break;
                    case "Z":
                        Mstart = moji_start;
                        moji_start = moziNumberEnd_B(moji_start, NCtext);
                        Number_str = Mid_A(NCtext, Mstart + 1, moji_start - Mstart);
                        if (Number_str.IndexOf('.', 0) >= 0 || Number_str == "0") countKome = 1;
                        moji_start = moji_start + 1;
                        G00ZO = G00Z;
                        try
                        {
                            if (G90 == true)
                            {
                                if (countKome == 0)
                                {
                                    G00Z = Single.Parse(Number_str) * 0.001f;
                                }
                                else
                                {
                                    G00Z = Single.Parse(Number_str);
                                }
                            }
                            else
                            {
                                if (countKome == 0)
                                {
                                    G00Z = G00Z + Single.Parse(Number_str) * 0.001f;
                                }
                                else
                                {
                                    G00Z = G00Z + Single.Parse(Number_str);
                                }
                            }
                        }
                        catch
                        {
                            MessageBox.Show(System.Convert.ToString(countGyou + 1) + "行目の　Z　に数値がありません");
                        }
                        countKome = 0;
                        Gcode_R = 1;
                        Z1 = true;
                        break;
                    case "U":
                        Mstart = moji_start;
                        moji_start = moziNumberEnd_B(moji_start, NCtext);
                        Number_str = Mid_A(NCtext, Mstart + 1, moji_start - Mstart);
                        if (Number_str.IndexOf('.', 0) >= 0 || Number_str == "0") countKome = 1;
                        moji_start = moji_start + 1;
                        // U always adds to X whatever G90 says. The increment itself is kept in
                        // G00U so the line can be written in U form.
                        G00XO = G00X;
                        try
                        {
                            if (countKome == 0)
                            {
                                G00X = G00X + Single.Parse(Number_str) * 0.001f;
                                G00U = Single.Parse(Number_str) * 0.001f;
                            }
                            else
                            {
                                G00X = G00X + Single.Parse(Number_str);
                                G00U = Single.Parse(Number_str);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(System.Convert.ToString(countGyou + 1) + "行目の　U　に数値がありません");
                        }
                        countKome = 0;
                        Gcode_R = 1;
                        X1 = true;
                        A1 = true;
                        break;
                    case "V":
                        Mstart = moji_start;
                        moji_start = moziNumberEnd_B(moji_start, NCtext);
                        Number_str = Mid_A(NCtext, Mstart + 1, moji_start - Mstart);
                        if (Number_str.IndexOf('.', 0) >= 0 || Number_str == "0") countKome = 1;
                        moji_start = moji_start + 1;
                        G00YO = G00Y;
                        try
                        {
                            if (countKome == 0)
                            {
                                G00Y = G00Y + Single.Parse(Number_str) * 0.001f;
                                G00V = Single.Parse(Number_str) * 0.001f;
                            }
                            else
                            {
                                G00Y = G00Y + Single.Parse(Number_str);
                                G00V = Single.Parse(Number_str);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(System.Convert.ToString(countGyou + 1) + "行目の　V　に数値がありません");
                        }
                        countKome = 0;
                        Gcode_R = 1;
                        Y1 = true;
                        A2 = true;
                        break;
                    case "W":
                        Mstart = moji_start;
                        moji_start = moziNumberEnd_B(moji_start, NCtext);
                        Number_str = Mid_A(NCtext, Mstart + 1, moji_start - Mstart);
                        if (Number_str.IndexOf('.', 0) >= 0 || Number_str == "0") countKome = 1;
                        moji_start = moji_start + 1;
                        G00ZO = G00Z;
                        try
                        {
                            if (countKome == 0)
                            {
                                G00Z = G00Z + Single.Parse(Number_str) * 0.001f;
                                G00W = Single.Parse(Number_str) * 0.001f;
                            }
                            else
                            {
                                G00Z = G00Z + Single.Parse(Number_str);
                                G00W = Single.Parse(Number_str);
                            }
                        }
                        catch
                        {
                            MessageBox.Show(System.Convert.ToString(countGyou + 1) + "行目の　W　に数値がありません");
                        }
                        countKome = 0;
                        Gcode_R = 1;
                        Z1 = true;
                        A3 = true;
                        break;
                    case "F":
                        Mstart = moji_start;
                        moji_start = moziNumberEnd_B(moji_start, NCtext);
                        Number_str = Mid_A(NCtext, Mstart + 1, moji_start - Mstart);
                        if (Number_str.IndexOf('.', 0) >= 0 || Number_str == "0") countKome = 1;
                        moji_start = moji_start + 1;
                        try
                        {
                            // The feed is stored as written, with no micrometre scaling.
                            G00F = Single.Parse(Number_str);
                        }
                        catch
                        {
                            MessageBox.Show(System.Convert.ToString(countGyou + 1) + "行目の　F　に数値がありません");
                        }
                        countKome = 0;
                        Gcode_R = 1;
                        break;
                    case "G":
                        Mstart = moji_start;
                        moji_start = moziNumberEnd_B(moji_start, NCtext);
                        Number_str = Mid_A(NCtext, Mstart + 1, moji_start - Mstart);
                        // Unlike the axis words, a plain "0" is not treated as a decimal here. For
                        // G codes the decimal flag only affects how numerical_check formats the
                        // number written back.
                        if (Number_str.IndexOf('.', 0) >= 0) countKome = 1;
                        moji_start = moji_start + 1;
                        try
                        {
                            G00G = Single.Parse(Number_str);
                            // G00–G03 only set the modal motion code and are not copied to G_txt.
                            // The motion code is written later with the line's axis words.
                            if (G00G == 0)
                            {
                                G_num = 0;
                                G = false;
                            }
                            else if (G00G == 1)
                            {
                                G_num = 1;
                                G = false;
                            }
                            else if (G00G == 2)
                            {
                                G_num = 2;
                                G = false;
                            }
                            else if (G00G == 3)
                            {
                                G_num = 3;
                                G = false;
                            }
                            else if (G00G == 92)
                            {
                                G_txt = G_txt + "G92";
                                G = true;
                            }
                            else if (G00G == 50)
                            {
                                G_txt = G_txt + "G50";
                                G = true;
                            }
                            else
                            {
                                if (G00G == 90)
                                {
                                    G90 = true;
                                }
                                else if (G00G == 91)
                                {
                                    G90 = false;
                                    G00G = 90;
                                }
                                G_txt = G_txt + "G" + numerical_check(countKome, G00G.ToString());
                            }
                        }
                        catch
                        {
                            MessageBox.Show(System.Convert.ToString(countGyou + 1) //N=indexで連番
                                + "行目の　G　に数値がありません");
                            // An unreadable G word leaves a bare "G" and drops any G words already
                            // gathered for this line.
                            G_txt = "G";
                        }

                        countKome = 0;
                        Gcode_R = 1;
                        break;
                    case "\n"://値のない次の改行文字を１つスルー
                        // Stores an empty entry for a blank line and skips any newlines that
                        // follow, with one array slot for each of them.
                        if (Gcode_R == 0)
                        {
                            NCtext2[countGyou] = "";
                            moji_start = moji_start + 1;
                            countGyou = countGyou + 1;
                            progressBar1.Value = countGyou;
                            moji2 = Mid_A(NCtext, moji_start, 1);//次に何かあるかreturnの次の文字
                            while (moji2 == "\n")
                            {
                                countGyou = countGyou + 1;
                                progressBar1.Value = countGyou;
                                NCtext2[countGyou] = "";
                                moji_start = moji_start + 1;
                                moji2 = Mid_A(NCtext, moji_start, 1);//次に何かあるかreturnの次の文字
                            }
                            Gcode_R = 0;
                        }
                        break;
                    default:
                        // Any character that no case handles, such as N, M, S, T, spaces or their
                        // digits, is copied one by one into NCtext4 after the axis words.
                        NCtext4 = NCtext4 + Mid_A(NCtext, moji_start, 1);
                        moji_start = moji_start + 1;
                        Gcode_R = 1;
                        break;
                }

                // The line is written only when the scan index sits exactly on the line's newline,
                // that is, after its last word has been used up.
                moji_end = NCtext.IndexOf('\n', moji_start);
                if (moji_end == moji_start)
                {
                    if (X1 == true || Y1 == true || Z1 == true || A1 == true || A2 == true || A3 == true)
                    {
                        if (G == true)
                        {
                            if (X1 == true) X_txt = "X" + numerical_check(1, G00X.ToString());
                            if (Y1 == true) Y_txt = "Y" + numerical_check(1, G00Y.ToString());
                            if (Z1 == true) Z_txt = "Z" + numerical_check(1, G00Z.ToString());
                        }
                        else
                        {
                            if (X1 == false && Y1 == false && A1 == false && A2 == false)
                            {
                                // Z-only rapid: if the tool starts above the approach height and
                                // goes below it, the move is split. For example, with height 5, Z
                                // from 50 to −2 becomes G00 to Z5, then G01 to Z−2 at the modal
                                // feed, or 0.2 if none was given.
                                if (G_num == 0 && (Z1 == true || A3 == true))//高速移動　現在地よりも下はG01、現在地よりも上はG00
                                {
                                    if (Float_Gdaizyou_pls_Doban_Z < G00ZO)
                                    {
                                        if (Float_Gdaizyou_pls_Doban_Z > G00Z)
                                        {
                                            // 0.2 is written into the modal feed itself, so later
                                            // G01 moves that give no F also use it.
                                            if (G00F == 0) G00F = 0.2f;
                                            if (A3 == false)
                                            {
                                                Z_txt = "G00Z" + numerical_check(1, Float_Gdaizyou_pls_Doban_Z.ToString()) + "(-- Z APPROACH --)"
                                                    + "\n" + "G01Z" + numerical_check(1, G00Z.ToString()) + "F" + G00F.ToString();
                                            }
                                            else
                                            {
                                                // In the W form both parts are increments: the
                                                // approach to the height and the rest of the W.
                                                Z_txt = "G00W" + numerical_check(1, (Float_Gdaizyou_pls_Doban_Z - G00ZO).ToString()) + "(-- Z APPROACH  --)"
                                                    + "\n" + "G01W" + numerical_check(1, (G00Z - Float_Gdaizyou_pls_Doban_Z).ToString()) + "F" + G00F.ToString();
                                            }
                                        }
                                        else
                                        {
                                            if (A3 == false) Z_txt = "G00Z" + numerical_check(1, G00Z.ToString());
                                            else Z_txt = "G00W" + numerical_check(1, G00W.ToString());
                                        }
                                    }
                                    else
                                    {
                                        // Starting at or below the approach height: a target below
                                        // the height is a cutting move downward and a rapid
                                        // upward, and a target at or above the height is always
                                        // rapid.
                                        if (Float_Gdaizyou_pls_Doban_Z > G00Z)
                                        {
                                            if (A3 == false)
                                            {
                                                if (G00Z < G00ZO)
                                                {
                                                    Z_txt = "G01Z" + numerical_check(1, G00Z.ToString()) + "F" + G00F.ToString();
                                                }
                                                else
                                                {
                                                    Z_txt = "G00Z" + numerical_check(1, G00Z.ToString());
                                                }
                                            }
                                            else
                                            {
                                                if (G00Z < G00ZO)
                                                {
                                                    Z_txt = "G01W" + numerical_check(1, G00W.ToString()) + "F" + G00F.ToString();
                                                }
                                                else
                                                {
                                                    Z_txt = "G00W" + numerical_check(1, G00W.ToString());
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (A3 == false) Z_txt = "G00Z" + numerical_check(1, G00Z.ToString());
                                            else Z_txt = "G00W" + numerical_check(1, G00W.ToString());
                                        }
                                    }
                                }
                                else if (G_num == 1 && (Z1 == true || A3 == true))//切削送り Zは直上の場合G01、直下はG00
                                {
                                    if (G00Z < G00ZO)
                                    {
                                        if (A3 == false) Z_txt = "G01Z" + numerical_check(1, G00Z.ToString()) + "F" + G00F.ToString();
                                        else Z_txt = "G01W" + numerical_check(1, G00W.ToString()) + "F" + G00F.ToString();
                                    }
                                    else
                                    {
                                        if (A3 == false) Z_txt = "G00Z" + numerical_check(1, G00Z.ToString());
                                        else Z_txt = "G00W" + numerical_check(1, G00W.ToString());
                                    }
                                }
                                else//if文の"|"の連続はここまで //これよりも上の条件に当てはまらない場合はこの動作
                                {
                                    // Arc motion (G02/G03) on a Z-only line is written with its
                                    // code and the modal feed, without the approach handling.
                                    if (A3 == false) Z_txt = "G0" + G_num + "Z" + numerical_check(1, G00Z.ToString()) + "F" + G00F.ToString();
                                    else Z_txt = "G0" + G_num + "W" + numerical_check(1, G00W.ToString()) + "F" + G00F.ToString();
                                }

                            }
                            else
                            {
                                // Coordinates that did not change are left off the line, once the axis
                                // has been written. U, V and W are written only when nonzero, and they
                                // override the X, Y or Z text for the same axis.
                                if (X1 == true && (G00X != G00XO || X_first)) X_txt = "X" + numerical_check(1, G00X.ToString());
                                if (Y1 == true && (G00Y != G00YO || Y_first)) Y_txt = "Y" + numerical_check(1, G00Y.ToString());
                                if (Z1 == true && (G00Z != G00ZO || Z_first)) Z_txt = "Z" + numerical_check(1, G00Z.ToString());
                                if (A1 == true && G00U != 0) X_txt = "U" + numerical_check(1, G00U.ToString());
                                if (A2 == true && G00V != 0) Y_txt = "V" + numerical_check(1, G00V.ToString());
                                if (A3 == true && G00W != 0) Z_txt = "W" + numerical_check(1, G00W.ToString());
                                // An XY rapid whose Z is below the approach height is kept as G00,
                                // with a marker that asks the operator to check it.
                                if (Float_Gdaizyou_pls_Doban_Z > G00Z && G_num == 0)
                                {
                                    if (G_num == 0)
                                    {
                                        NCtext4 = NCtext4 + "G00(-- G00 OK ? --)";
                                    }
                                    else
                                    {
                                        NCtext4 = NCtext4 + "G0" + G_num + "F" + G00F.ToString();
                                    }
                                }
                                else
                                {
                                    if (G_num == 0)
                                    {
                                        // An XY rapid that starts above the approach height stays
                                        // G00. Otherwise, if it lowers X or Z, it becomes G01 at
                                        // the modal feed with a check marker.
                                        if (Float_Gdaizyou_pls_Doban_Z < G00ZO)
                                        {
                                            NCtext4 = NCtext4 + "G00";
                                        }
                                        else
                                        {
                                            if (G00X < G00XO || G00Z < G00ZO)
                                            {
                                                NCtext4 = NCtext4 + "G01F" + G00F.ToString() + "(-- G01 CHANGE OK ? --)";
                                            }
                                            else
                                            {
                                                NCtext4 = NCtext4 + "G00";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        NCtext4 = NCtext4 + "G0" + G_num + "F" + G00F.ToString();
                                    }
                                }
                            }//--高速移時の動作は↑
                        }
                    }

                    if (NCtext_Length != moji_start)
                    {
                        // The G words are finished before the line is joined, so a G90 restored
                        // after G28 comes before the axes.
                        G_txt = G90_Again(ref G90_again, X1 || Y1 || Z1 || A1 || A2 || A3, G_txt);
                        NCtext2[countGyou] = G_txt + X_txt + Y_txt + Z_txt + NCtext4 + Com_txt;

                        //まとめ
                        G_txt = "";
                        X_txt = "";
                        Y_txt = "";
                        Z_txt = "";
                        NCtext4 = "";
                        Com_txt = "";

                        moji_start = moji_start + 1;
                        countGyou = countGyou + 1;
                        progressBar1.Value = countGyou;

                        // Once an axis has been written, its first-write flag is cleared, so later
                        // lines drop it when its value has not changed.
                        X_first &= !X1;
                        Y_first &= !Y1;
                        Z_first &= !Z1;
                        X1 = false;
                        Y1 = false;
                        Z1 = false;

                        A1 = false;
                        A2 = false;
                        A3 = false;

                        // Increments are cleared so that a U, V or W from this line is not written
                        // again on a later line.
                        G00U = 0;
                        G00V = 0;
                        G00W = 0;
                    }
                }
            }

            string NCval = string.Join("\n", NCtext2);
            // Comments that end up next to each other, for example a gathered comment followed by
            // the G28 text's own comment, are merged into one with " - ".
            NCval = NCval.Replace(")(", " - ");

            progressBar1.Value = 0;
            return Modality_B(NCval + "\n") + "\n";//"Modality_B"は直前の値を埋める処理
        }

        /// <summary>
        /// After a G28/G30 line that kept its G91 (G90_again), the next line that names an axis
        /// carries G90 again before its G words, as its coordinates are absolute, unless it names
        /// G90 or G91 itself. Returns the line's G words and updates G90_again.
        /// </summary>
        private string G90_Again(ref bool G90_again, bool axis, string G_text)
        {
            // Example: after the line "G91G28Z0.", G90_again is true. A following "X10." line has
            // neither G90 nor G91, so it becomes "G90X10." and the flag clears.
            if (G90_again && axis && !G_text.Contains("G90") && !G_text.Contains("G91")) G_text = "G90" + G_text;
            // The flag turns on for a line that keeps G91, which only happens after a G28 read
            // under G91, stays on through lines with no axis, and turns off once a line carries
            // G90.
            G90_again = G_text.Contains("G91") || G90_again && !G_text.Contains("G90");
            return G_text;
        }
        #endregion

        #region GROUP - ﾌﾛｱﾌﾞﾚｲｽﾞ - (F17-17）：座標変換GEN(径補正は外周のオフセット、円弧は線分に変換)

        #region ﾁｪｯｸ　F17

        /// <summary>
        /// Checking the box turns on the arc-to-line option and its input box. The group title and
        /// tooltip depend on whether the input text contains G41 or G42 at the moment the box is
        /// checked. Unchecking returns to compensation-only conversion.
        /// </summary>
        private void F17checkBoxPSG0203toG01_CheckedChanged(object sender, EventArgs e)
        {
            if (F17checkBoxPSG0203toG01.Checked)
            {
                F17checkBoxPSG0203toG01.ForeColor = Color.OrangeRed;
                button40.ForeColor = Color.OrangeRed;
                F17textBoxGEN.Enabled = true;
                if (richTextBox1.Text.IndexOf("G41") >= 0 || richTextBox1.Text.IndexOf("G42") >= 0)
                {
                    groupBox_textBoxOffset2.Text = "「径補正」と「G02G03→G01」を座標変換";

                    toolTip1.SetToolTip(this.button40, "・径補正（G41、G42～G40）を使ったNCプログラムを\n径補正を使わない座標値に変換します。\n・円、円弧（G02、G03）を使ったNCプログラムを\n線分G01の座標値に変換します。\n※変換はFANUC系の1 = 1μmで計算します。\n（小数点の有無に注意して下さい。）");
                }
                else
                {
                    groupBox_textBoxOffset2.Text = "「G02G03→G01」を座標変換";
                    toolTip1.SetToolTip(this.button40, "・円、円弧（G02、G03）を使ったNCプログラムを\n線分G01の座標値に変換します。\n※変換はFANUC系の1 = 1μmで計算します。\n（小数点の有無に注意して下さい。）");
                }
            }
            else
            {
                F17checkBoxPSG0203toG01.ForeColor = Color.Gray;
                button40.ForeColor = Color.Black;
                F17textBoxGEN.Enabled = false;
                groupBox_textBoxOffset2.Text = "径補正を座標変換";
                toolTip1.SetToolTip(this.button40, "径補正（G41、G42～G40）を使ったNCプログラムを\n径補正を使わない座標値に変換します。\n※変換はFANUC系の1 = 1μmで計算します。\n（小数点の有無に注意して下さい。）");
            }
        }

        /// <summary>
        /// Only the colours change, to show whether the offset value is in use.
        /// </summary>
        private void F115checkBoxOffset_CheckedChanged(object sender, EventArgs e)
        {
            if (F115checkBoxOffset.Checked)
            {
                F115checkBoxOffset.ForeColor = Color.Black;
                F115textBoxOffset3.ForeColor = Color.Black;
            }
            else
            {
                F115checkBoxOffset.ForeColor = Color.Gray;
                F115textBoxOffset3.ForeColor = Color.Gray;
            }
        }
        #endregion
        /// <summary>
        /// Shows the chosen coordinate mode (G92, G54, or the third radio as the fallback) in black
        /// and fills the header and footer boxes from that mode's saved settings. Any text typed in
        /// those boxes is replaced.
        /// </summary>
        private void F12radioButtonG92_CheckedChanged(object sender, EventArgs e)
        {
            if (F12radioButtonG92.Checked)
            {
                F12radioButtonG92.ForeColor = Color.Black;
                F12radioButtonG54.ForeColor = Color.Gray;
                F12radioButtonG15.ForeColor = Color.Gray;
                textBox_hetter.Text = Settings.Default.D_F12hetterG92;
                textBox_futter.Text = Settings.Default.D_F12futterG92;
            }
            else if (F12radioButtonG54.Checked)
            {
                F12radioButtonG92.ForeColor = Color.Gray;
                F12radioButtonG54.ForeColor = Color.Black;
                F12radioButtonG15.ForeColor = Color.Gray;
                textBox_hetter.Text = Settings.Default.D_F12hetterG54;
                textBox_futter.Text = Settings.Default.D_F12futterG54;
            }
            else
            {
                F12radioButtonG92.ForeColor = Color.Gray;
                F12radioButtonG54.ForeColor = Color.Gray;
                F12radioButtonG15.ForeColor = Color.Black;
                textBox_hetter.Text = Settings.Default.D_F12hetterG15;
                textBox_futter.Text = Settings.Default.D_F12futterG15;
            }
        }
        /// <summary>
        /// The caption is changed and DoEvents lets the button repaint before the slow font search
        /// that opening Form7 starts.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            //PC上のFont検索がすごく時間かかるので
            
            button5.Text = "PCから\nFontデータ\n検索中...";
            button5.ForeColor = Color.Black;
            Application.DoEvents();
            
            // As with Form4, a shown Form7 is closed so that a fresh one is created below.
            if (form7 != null) form7.Close();

            //このフォームのｲﾝｽﾀﾝｽを取得
            Form1Instance = this;
            
            // フォームを表示する 
            if (form7 == null || form7.IsDisposed)
            {
                form7 = new Form7();
                form7.Show();
            }
            
            //既に出されているフォームを最前面表示にするコード。
            form7.Activate();
        }

        private void F19checkBoxG01_CheckedChanged(object sender, EventArgs e)
        {
            if (F19checkBoxG01.Checked)
            {
                F19checkBoxG01.ForeColor = Color.OrangeRed;
            }
            else
            {
                F19checkBoxG01.ForeColor = Color.Gray;
            }

        }
        /// <summary>
        /// The caption shows how integer coordinates are read: 1 = 1 μm (FANUC) when checked, 1 = 1
        /// mm (OSP) when not.
        /// </summary>
        private void F111checkBox_ForO_CheckedChanged(object sender, EventArgs e)
        {
            if (F111checkBox_ForO.Checked) F111checkBox_ForO.Text = "1=1μm(FANUC)";
            else F111checkBox_ForO.Text = "1=1mm(OSP)";
        }
        /// <summary>
        /// Resets the transform inputs: the three S fields to 1 and every other field to 0, and
        /// clears the xyz checkbox.
        /// </summary>
        private void button45_Click(object sender, EventArgs e)
        {
            F115textBoxPBx.Text = "0";
            F115textBoxPBy.Text = "0";
            F115textBoxPBz.Text = "0";
            F115textBoxPMx.Text = "0";
            F115textBoxPMy.Text = "0";
            F115textBoxPMz.Text = "0";
            F115textBoxPSx.Text = "1";
            F115textBoxPSy.Text = "1";
            F115textBoxPSz.Text = "1";
            F115textBoxPRx.Text = "0";
            F115textBoxPRy.Text = "0";
            F115textBoxPRz.Text = "0";
            F115checkBoxPSxyz.Checked = false;
        }

        /// <summary>
        /// Same empty-source check as button3_Click. The DXF test reads CAM_text, so
        /// LineCheckAndTextCopy has to run first. The text is then passed to NcData_Reverse,
        /// followed by XYABS when SecondAbsCheckBox is checked.
        /// </summary>
        private void button46_Click(object sender, EventArgs e)
        {
            if (richTextBox1.Text == "" && checkBox1.Checked == false) return;
            if (richTextBox2.Text == "" && checkBox1.Checked == true) return;
            LineCheckAndTextCopy();
            if (checkBox1.Checked == false)
            {
                //SECTION を含む場合はdxfファイルと判断してメッセージを表示する、
                if (Regex.Match(CAM_text, "(SECTION|HEADER|ENTITIES)").Success == true)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }
            NcData_Reverse();

            if (SecondAbsCheckBox.Checked) XYABS();

        }
        #endregion
        #endregion

        #endregion
    }//class Form1
}//namespace WindowsFormsApplication1
