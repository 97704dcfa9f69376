/*
 * Turns DXF and NC program text held by the form into machine-ready text. NCstratPoint scans the
 * ENTITIES section of CAM_text for circles of a given diameter and returns one X/Y line per match,
 * measured from the centre of a circle on the user's origin layer. Modality_B and Modality_A_sub
 * walk an NC program one character at a time and sort each line's address words into per-letter
 * buffers. They drop words that repeat a modal state already in force, then rebuild each line in a
 * fixed word order. The checkbox handlers switch the multi-part WEDM controls on and off, and the
 * drill button checks that the text holds DXF entities and circles before converting. Position,
 * mode and last-code state are local variables of each conversion method, so every call starts
 * from scratch.
 */
using System;
using System.Drawing.Imaging; //Imageクラス、ImageFormatクラス
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Linq;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        #region データ変換方式
        //プログラム変換
        private string NCstratPoint(ref int PointNum, float Diameter)
        {
            // Builds the drill point list and returns it: one line per circle whose diameter is
            // within 0.0009 of Diameter, written as X…Y… relative to the origin circle's centre
            // and ending in a newline. PointNum is increased once per line added, so the caller's
            // count keeps growing across calls. Returns an empty string when no circle matches.
            string NCstratPoint="";
            string moziretu;
            // kaigyou_flg ends the inner loops that read one circle's group codes; it becomes 1
            // when a circle is finished or skipped.
            int kaigyou_flg = 0;
            // Kakko1 and Kakko2 bound the current line: its start index and the index of its
            // newline.
            int Kakko1;
            int Kakko2;
            int len;
            // len is the scan limit of the main loop; setting it to 0 at ENDSEC is what stops that
            // loop.
            len = CAM_text.Length;

            // Centre and radius of the circle being read; the centre is stored already shifted by
            // the origin, and only X and Y reach the output.
            float CenterX = 0;
            float CenterY = 0;
            float CenterZ = 0;
            // Layer name of the circle being examined during the origin search.
            String CenterX_targetLayer = "";
            // Centre of the origin circle, subtracted from every later circle centre; it stays 0,0
            // when no origin circle is found.
            float Origin_X = 0;
            float Origin_Y = 0;
            float Radius = 0;
            bool AnotherModeFlag = false;
            // Set once a circle on the origin layer has been found; it decides the label text and
            // message after the search.
            bool getOrigin_flag = false;
            bool RUN = true;

            #region 加工物の原点（加工原点）の検出

            //おかしな文字が入力された場合は無視し、元の値で実行する。
            if (textBoxOrigin.Text == "")
            {
                // An empty layer name would match every layer through IndexOf, so the default name
                // ORIGIN is put in its place.
                MessageBox.Show("数値以外の「加工原点レイヤ名」にして下さい。");
                textBoxOrigin.Text = "ORIGIN";
            }
            try
            {
                // A name that parses as a number is refused in the same way and replaced by
                // ORIGIN. A failing parse is the accepted case, so the empty catch below is the
                // normal path for a name such as ORIGIN.
                float tOrigin = float.Parse(textBoxOrigin.Text);
                MessageBox.Show("数値以外の「加工原点レイヤ名」にして下さい。");
                textBoxOrigin.Text = "ORIGIN";
            }
            catch { }   //数値でないので受け入れる

            // The layer name is searched as literal text. If it never appears, the origin search
            // is skipped and the origin stays at X0 Y0.
            if (!Regex.Match(CAM_text, Regex.Escape(textBoxOrigin.Text)).Success)
            {//加工原点レイヤ名がない !Regex
                RUN = false;
            }
            if (RUN)
            {
                // Starts at the first CIRCLE after the ENTITIES keyword; the +9 skips the eight
                // letters of ENTITIES and one character more.
                Kakko1 = CAM_text.IndexOf("CIRCLE", CAM_text.IndexOf("ENTITIES", 0) + 9);
                // Each pass handles one CIRCLE entity and then jumps to the next; the loop ends
                // when IndexOf returns -1.
                while (Kakko1 > 0)
                {
                    // Kakko2 marks the end of the current line. Each step below moves Kakko1 to
                    // the start of the next line and Kakko2 to its newline, so group codes and
                    // their values are read one line at a time.
                    Kakko2 = CAM_text.IndexOf("\n", Kakko1);

                    // kaigyou_flg is never reset in this loop, so once the first origin circle has
                    // supplied its group 20 value, later CIRCLE entries are stepped over without
                    // being read.
                    while (kaigyou_flg == 0)
                    {//原点検索
                        Kakko1 = Kakko2 + 1;
                        Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                        // In DXF each value sits on the line after its group code. This line is
                        // compared with the codes 8 (layer), 10 (centre X) and 20 (centre Y),
                        // padded with spaces as in the file; any other line, including values of
                        // unlisted codes, is passed over.
                        moziretu = Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1);
                        if (moziretu == "  8")
                        {//レイヤ名
                            Kakko1 = Kakko2 + 1;
                            Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                            // A circle on any other layer leaves this inner loop at once through
                            // the break below, and the outer loop moves on to the next CIRCLE.
                            CenterX_targetLayer = Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1);
                            // Layers are matched with IndexOf on the user's name, so any layer
                            // containing that text is an origin layer.
                            if (CenterX_targetLayer.IndexOf(textBoxOrigin.Text) >= 0)
                            {//加工原点レイヤを検出
                                // Layer names are matched by containment, so a layer named
                                // ORIGIN_2 also counts when the name is ORIGIN.
                                if (!getOrigin_flag) getOrigin_flag = true;
                                else
                                {
                                    MessageBox.Show("加工原点レイヤ名「" + textBoxOrigin.Text + "」の円が見つかりましたが、2個目以上なので無視します。");
                                    Kakko1 = -1;
                                }
                            }
                            else break;
                        }
                        else if (moziretu == " 10")
                        {
                            Kakko1 = Kakko2 + 1;
                            Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                            // float.Parse throws on a value line that is not a number; this method
                            // does not catch it.
                            Origin_X = float.Parse(Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1));
                        }
                        else if (moziretu == " 20")
                        {
                            Kakko1 = Kakko2 + 1;
                            Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                            Origin_Y = float.Parse(Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1));
                            // Group 20 is the last value needed, so reading it ends the search for
                            // this circle.
                            kaigyou_flg = 1;
                        }
                    }
                    if (Kakko1 == -1) { break; }
                    // Searches on from the end of the last line read.
                    Kakko1 = CAM_text.IndexOf("CIRCLE", Kakko2);
                }
            }

            // label26 shows the origin in use, X 0.0 Y 0.0 when none was found.
            if (!getOrigin_flag) label26.Text = "X 0.0 Y 0.0";
            else
            {
                label26.Text = "X" + Origin_X.ToString() + " Y" + Origin_Y.ToString();
                MessageBox.Show("加工原点レイヤ名「" + textBoxOrigin.Text + "」の円が見つかりました。\n"
                    + "円の中心 (X" + Origin_X.ToString() + " Y" + Origin_Y.ToString() + " )を加工原点（X0Y0）とします。");
            }
            #endregion

            // The second pass starts again right after ENTITIES and reads every line, so CIRCLE
            // entries are picked out among all other entity types.
            Kakko1 = CAM_text.IndexOf("ENTITIES", 0) + 9;//9はENTITIESの分の文字数
            // Runs until the text ends or ENDSEC sets len to 0.
            while ((len - 1) >= Kakko1)
            {// 関数先頭
                Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                moziretu = Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1);
                // Only whole lines equal to CIRCLE or ENDSEC are acted on. Every other line falls
                // to default and is passed over, including the rest of a skipped origin circle.
                switch (moziretu)
                {
                    case "CIRCLE":
                        kaigyou_flg = 0;//breakで抜けてきていた場合は、ここにこないと改行をデータ取りをしない。
                        // Reads the group codes of one circle until the next entity starts with
                        // group 0, using the same line-by-line stepping as the origin search.
                        while (kaigyou_flg == 0)
                        {
                            Kakko1 = Kakko2 + 1;
                            Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                            moziretu = Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1);
                            if (moziretu == "  8")
                            {//レイヤ名
                                Kakko1 = Kakko2 + 1;
                                Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                                String CenterX_targetLayer2 = Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1);
                                // A circle on the origin layer ends this loop here without being
                                // output, so the reference circle never becomes a drill point.
                                if (CenterX_targetLayer2.IndexOf(textBoxOrigin.Text) >= 0)
                                {
                                    kaigyou_flg = 1; AnotherModeFlag = false;
                                }
                            }
                            else if (moziretu == " 10")
                            {
                                Kakko1 = Kakko2 + 1;
                                Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                                // Stored relative to the origin: a circle at X120.5 with an origin
                                // circle at X100 gives 20.5, which is then formatted by
                                // numerical_check_DXF.
                                CenterX = float.Parse(Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1)) - Origin_X;
                            }
                            else if (moziretu == " 20")
                            {
                                Kakko1 = Kakko2 + 1;
                                Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                                CenterY = float.Parse(Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1)) - Origin_Y;
                            }
                            else if (moziretu == " 30")
                            {
                                Kakko1 = Kakko2 + 1;
                                Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                                CenterZ = float.Parse(Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1));
                            }
                            else if (moziretu == " 40")
                            {
                                Kakko1 = Kakko2 + 1;
                                Kakko2 = CAM_text.IndexOf("\n", Kakko1);
                                // Group 40 is the radius; it is doubled and compared with Diameter
                                // below.
                                Radius = float.Parse(Mid_A(CAM_text, Kakko1, Kakko2 - Kakko1));
                            }
                            else if (moziretu == "  0")
                            {
                                // Group 0 starts the next entity, so the circle is complete. The
                                // check allows ±0.0009 on the diameter: for Diameter 10, a radius
                                // of 5.0004 gives 10.0008 and is accepted, while 5.0005 gives
                                // 10.001 and is not.
                                if (Diameter <= ((Radius * 2) + 0.0009f) && Diameter >= ((Radius * 2) - 0.0009f))
                                {
                                    // Each matched centre is formatted by numerical_check_DXF in
                                    // mode 1 and written as X…Y… with no spaces.
                                    NCstratPoint = NCstratPoint + "X" + numerical_check_DXF(1, CenterX.ToString()) + "Y" + numerical_check_DXF(1, CenterY.ToString()) + "\n";
                                    PointNum++;
                                }
                                // Cleared so a circle that lacks one of these codes does not
                                // inherit the previous circle's value.
                                CenterX = 0;
                                CenterY = 0;
                                Radius = 0;
                                // Kakko2 now ends the group 0 line, so the step at the bottom of
                                // the outer loop lands on the entity name line, and a CIRCLE
                                // directly after this one is still seen.
                                kaigyou_flg = 1;
                                AnotherModeFlag = true;
                            }
                        }
                        break;
                    case "ENDSEC":
                        kaigyou_flg = 0;
                        // ENDSEC closes the section; setting len to 0 makes the loop condition
                        // false, so nothing after it is read.
                        len = 0;    //無限ループ参考
                        break;
                    default:
                        break;
                }

                if (AnotherModeFlag)
                {
                    AnotherModeFlag = false;
                }
                // Steps past the newline of the last line read, so each pass begins on a fresh
                // line.
                Kakko1 = Kakko2 + 1;    //改行を越える
            }

            return NCstratPoint;
        }
        #endregion

        #region ボタンイベント
        // ■【ＷＥＤＭ】　多品変換システム有効・無効
        private void F12_checkBox_WEDM_Many_CheckedChanged(object sender, EventArgs e)
        {
            // Multi-part mode turns the group orange-red, enables its two dependent controls and
            // relabels the convert button.
            if (F12_checkBox_WEDM_Many.Checked)
            {
                F12_checkBox_WEDM_Many.ForeColor = Color.OrangeRed;
                groupBox_WEDM_Many.ForeColor = Color.OrangeRed;
                F12_textBox_startCircle.ForeColor = Color.OrangeRed;
                F12_checkBox_WEDM_AutoConnection.Enabled = true;
                // The auto-connection box is coloured here according to its own state.
                if (F12_checkBox_WEDM_AutoConnection.Checked)
                    F12_checkBox_WEDM_AutoConnection.ForeColor = Color.OrangeRed;
                else
                    F12_checkBox_WEDM_AutoConnection.ForeColor = Color.Gray;
                F12_textBox_startCircle.Enabled = true;
                buttonWEDMCAM.ForeColor = Color.OrangeRed;
                buttonWEDMCAM.Text = "多品変換";
                // Width and left position change together so the button's right edge stays at 365
                // in both modes: 295 + 70 here, 325 + 40 below.
                buttonWEDMCAM.Width = 70;
                buttonWEDMCAM.Left = 295;
            }
            else
            {
                F12_checkBox_WEDM_Many.ForeColor = Color.Gray;
                groupBox_WEDM_Many.ForeColor = Color.Gray;
                F12_textBox_startCircle.ForeColor = Color.Gray;
                // Turning multi-part mode off disables both dependent controls and greys them
                // whatever their state.
                F12_checkBox_WEDM_AutoConnection.Enabled = false;
                F12_checkBox_WEDM_AutoConnection.ForeColor = Color.Gray;
                F12_textBox_startCircle.Enabled = false;
                buttonWEDMCAM.ForeColor = Color.Black;
                buttonWEDMCAM.Text = "変換";
                buttonWEDMCAM.Width = 40;
                buttonWEDMCAM.Left = 325;
            }
        }

        // ■【ＷＥＤＭ】　多品変換　「連結部あり」
        private void F12_checkBox_WEDM_AutoConnection_CheckedChanged(object sender, EventArgs e)
        {
            // Black when checked, grey when not.
            if (F12_checkBox_WEDM_AutoConnection.Checked)
                F12_checkBox_WEDM_AutoConnection.ForeColor = Color.Black;
            else
                F12_checkBox_WEDM_AutoConnection.ForeColor = Color.Gray;
        }

        // ■■DXF（テキスト）→Fanc-N変換　ドリル
        private void buttonDrillCAM_Click(object sender, EventArgs e)
        {
            // Nothing to convert when the input box is empty.
            if (richTextBox1.Text == "") { return; }

            // CAM_text is tested right after this call, so the checks below work on whatever it
            // leaves there.
            LineCheckAndTextCopy();

            // The test passes when either ENTITIES or ENDSEC appears, so text holding only one of
            // them still goes on to the circle test.
            if (!Regex.Match(CAM_text, @"(ENTITIES|ENDSEC)").Success)
            {
                MessageBox.Show("DXF形式の図形情報（ ENTITIES ～ ENDSEC ）が含まれていません。");
            }
            else if (!Regex.Match(CAM_text, @"(CIRCLE)").Success)
            {
                MessageBox.Show("DXF形式の円（ CIRCLE ）の図形情報が含まれていません。");
            }
            else
            {
                // Conversion runs only when the text holds a section keyword and at least one
                // CIRCLE.
                DxfDataChenge_Drill();
            }
        }

        #endregion

        #region G0G1モダリティ有り
        /// <summary>
        /// Rewrites an NC program so that modal words appear only when they change. It drops a
        /// repeated G0–G3 motion code, a repeated plane or cutter-compensation code, an unchanged
        /// absolute position or a zero incremental move, and a repeated feed. The result has one
        /// entry per input line, with blank lines collapsed. Modal state lives in local variables
        /// and carries across lines, so the text must be in program order.
        /// </summary>
        private string Modality_B(string Pre_text)
        {
            //文字の位置からデータを取る
            int Lflg, p;
            string moziretu;

            // One entry per input line, filled at index n when that line's newline is reached.
            string[] SUB_DATA;
            string BUF;
            Lflg = 0;
            int n = 0;
            int Kakko1;
            float flamo;
            float flametsu;
            // Per-line word buffers, one per address. They are joined in a fixed order at each
            // newline and then cleared, so words can change places within a line.
            string SUB_DATA00 = ""; string SUB_DATA01 = ""; string SUB_DATA02 = ""; string SUB_DATA03 = ""; string SUB_DATA04 = "";
            string SUB_DATA05 = ""; string SUB_DATA06 = ""; string SUB_DATA07 = ""; string SUB_DATA08 = ""; string SUB_DATA09 = "";
            string SUB_DATA0A = ""; string SUB_DATA0B = ""; string SUB_DATA0C = ""; string SUB_DATA0D = ""; string SUB_DATA0E = "";
            string SUB_DATA0F = ""; string SUB_DATA1A = ""; string SUB_DATA2A = ""; string SUB_DATA3A = "";

            // kb holds the last G0–G3 code read, kc the last plane code and ka the last G40–G42
            // code written. kn is 1 when the current number has a decimal point and is passed to
            // numerical_check.
            int kn = 0, ka = 0, kb = 0, kc = 0;

            // First-seen flags: until a letter has been seen once, its word is always written;
            // after that it is written only when it changes. s_f serves C and t_f serves S.
            bool x_f = false;
            bool y_f = false;
            bool z_f = false;
            bool g_f = false;
            bool t_f = false;
            bool o_f = false;
            bool s_f = false;
            bool f_f = false;
            bool n_f = false;
            // absolute tracks G90/G91 and decides how X, Y, Z and C are compared; absolute_f stays
            // true until the first G90, which is then always written.
            bool absolute = true;
            bool absolute_f = true;
            // Last known positions and values; incremental moves are added to them, so they keep
            // holding the running position.
            float x = 0, y = 0, z = 0, c = 0, f = 0, num = 0, o = 0, s = 0;
            //  変換処理
            int lineCount = Pre_text.Length - Pre_text.Replace("\n", "").Length;

            // lineCount counts newline characters and a line is stored only when its newline is
            // reached, so text after the last newline is never stored.
            SUB_DATA = new string[lineCount];

            Lflg = 0;
            // Lflg is the read position and n the index of the line being built; each pass
            // consumes one word, comment or character.
            while (Pre_text.Length - 1 >= Lflg)
            {//1行ずつ取り扱う
                // p is reset on every pass, so the newline case below always finds 0. That case is
                // reached only for a newline that opens the text or follows another newline,
                // because a line's own newline is consumed after the switch.
                p = 0;
                switch (Mid_A(Pre_text, Lflg, 1))
                {
                    case "(":
                        Kakko1 = Lflg;
                        // A comment with no closing parenthesis before the end of the line runs to
                        // the newline and is closed with an added parenthesis; otherwise it ends
                        // at its own. Only the last comment on a line is kept, since the buffer is
                        // replaced.
                        if (Pre_text.IndexOf(')', Lflg) < 0 || Pre_text.IndexOf(')', Lflg) > Pre_text.IndexOf('\n', Lflg))
                        {
                            // Lflg is left on the newline so the check after the switch stores the
                            // line.
                            Lflg = Pre_text.IndexOf('\n', Lflg);
                            SUB_DATA1A = "(" + Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1 - 1) + ")";
                        }
                        else
                        {
                            Lflg = Pre_text.IndexOf(')', Lflg);
                            SUB_DATA1A = "(" + Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                            Lflg++;
                        }
                        p = 1;
                        break;
                    case "G":
                        #region case G
                        Kakko1 = Lflg;
                        // The number is taken from after the letter up to and including the index
                        // returned here, so that index is used as the number's last character;
                        // Lflg++ then moves past it.
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            flamo = float.Parse(moziretu);
                            // Motion codes G0–G3 are written when no motion code has been read yet
                            // or when the code differs from the last one; G01 followed by G1 on a
                            // later line drops the second, since both parse to 1. G4–G9 are always
                            // written, also with the G0 prefix.
                            if (flamo < 4)
                            {
                                if (g_f)
                                {
                                    if (!(kb == int.Parse(moziretu)))
                                    {
                                        SUB_DATA06 = SUB_DATA06 + "G0" + numerical_check(kn, flamo.ToString());
                                    }
                                }
                                else
                                {
                                    SUB_DATA06 = SUB_DATA06 + "G0" + numerical_check(kn, flamo.ToString());
                                }
                                g_f = true;
                                kb = int.Parse(moziretu);
                            }
                            else if (flamo < 10)
                                SUB_DATA06 = SUB_DATA06 + "G0" + numerical_check(kn, flamo.ToString());
                            else if (flamo >= 17 && flamo <= 19)
                            {
                                // Plane codes G17–G19 are written only when they differ from the
                                // last one written; kc starts at 0, so the first is always
                                // written.
                                if (!(kc == int.Parse(moziretu)))
                                {
                                    SUB_DATA06 = SUB_DATA06 + "G" + numerical_check(kn, flamo.ToString());
                                    kc = int.Parse(moziretu);
                                }
                            }
                            else if (flamo >= 40 && flamo <= 42)
                            {
                                // G40–G42 follow the same rule with ka.
                                if (!(ka == int.Parse(moziretu)))
                                {
                                    SUB_DATA06 = SUB_DATA06 + "G" + numerical_check(kn, flamo.ToString());
                                    ka = int.Parse(moziretu);
                                }
                            }
                            else if (flamo == 90)
                            {
                                // The first G90 of the program is always written; after that, G90
                                // is written only when switching back from incremental.
                                if (absolute_f)
                                {
                                    SUB_DATA06 = SUB_DATA06 + "G" + numerical_check(kn, flamo.ToString());
                                    absolute_f = false;
                                }
                                else
                                {
                                    if (!absolute) SUB_DATA06 = SUB_DATA06 + "G" + numerical_check(kn, flamo.ToString());
                                }
                                absolute = true;
                            }
                            else if (flamo == 91 && absolute)
                            {
                                // Written when switching from absolute. A G91 while already
                                // incremental fails the condition above and reaches the final
                                // else, where it is written like any other code.
                                SUB_DATA06 = SUB_DATA06 + "G" + numerical_check(kn, flamo.ToString());
                                absolute = false;
                            }
                            else
                            {
                                // The rest of a G28 or G30 line, reference return, is copied
                                // unchanged after the words already read on that line. Its axis
                                // words are not filtered. The position after it is not known, so
                                // the next word of each axis is written again.
                                if (flamo == 28 || flamo == 30)
                                {
                                    x_f = y_f = z_f = s_f = false;
                                    // Lflg stops on the newline, so the check after the switch
                                    // stores the line.
                                    Lflg = Pre_text.IndexOf('\n', Lflg);
                                    SUB_DATA06 = SUB_DATA06 + Mid_A(Pre_text, Kakko1, Lflg - Kakko1);
                                }
                                else
                                {
                                    SUB_DATA06 = SUB_DATA06 + "G" + numerical_check(kn, flamo.ToString());
                                }
                            }
                        }
                        catch
                        {
                            // A G without a parsable number is reported with the 1-based line
                            // number n + 1, and the buffer is replaced by a bare G, which discards
                            // G words already on this line.
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　G　に数値がありません");
                            SUB_DATA06 = "G";
                        }
                        // kn is cleared after every word so one decimal point does not affect the
                        // next number.
                        kn = 0;
                        p = 1;
                        #endregion
                        break;
                    case "X":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        // The X word keeps its digits as typed; only the parsed value is used for
                        // the comparison and the stored position.
                        if (moziretu.IndexOf('.', 0) >= 0 || moziretu == "0")
                            kn = 1;
                        Lflg++;
                        try
                        {
                            if (x_f)
                            {
                                // In absolute mode the word is written when its value differs from
                                // the last position, so X10 followed by X10.0 drops the second. In
                                // incremental mode it is written when nonzero, so X0 is dropped
                                // and X5 is kept.
                                if ((absolute && x != float.Parse(moziretu)) || (!absolute && float.Parse(moziretu) != 0))
                                {
                                    SUB_DATA00 = "X" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA00 = "X" + moziretu;
                                x_f = true;
                            }
                            // The position is stored even when the word is dropped, so later
                            // comparisons use the real position. In incremental mode the value is
                            // added to it.
                            x = absolute ? float.Parse(moziretu) : x + float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　X　に数値がありません");
                            SUB_DATA00 = "X";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "Y":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0 || moziretu == "0")
                            kn = 1;
                        Lflg++;
                        try
                        {
                            if (y_f)
                            {
                                // Same rule as X, with its own flag and last position.
                                if ((absolute && y != float.Parse(moziretu)) || (!absolute && float.Parse(moziretu) != 0))
                                {
                                    SUB_DATA01 = "Y" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA01 = "Y" + moziretu;
                                y_f = true;
                            }
                            y = absolute ? float.Parse(moziretu) : y + float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　Y　に数値がありません");
                            SUB_DATA01 = "Y";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "Z":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0 || moziretu == "0")
                            kn = 1;
                        Lflg++;
                        try
                        {
                            if (z_f)
                            {
                                // Same rule as X for Z.
                                if ((absolute && z != float.Parse(moziretu)) || (!absolute && float.Parse(moziretu) != 0))
                                {
                                    SUB_DATA02 = "Z" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA02 = "Z" + moziretu;
                                z_f = true;
                            }
                            z = absolute ? float.Parse(moziretu) : z + float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　Z　に数値がありません");
                            SUB_DATA02 = "Z";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "I":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0 || moziretu == "0")
                            kn = 1;
                        Lflg++;
                        try
                        {
                            if (float.Parse(moziretu) != 0)
                            {
                                SUB_DATA03 = "I" + moziretu;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　I　に数値がありません");
                            SUB_DATA03 = "I";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "J":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0 || moziretu == "0")
                            kn = 1;
                        Lflg++;
                        try
                        {
                            // Same as I.
                            if (float.Parse(moziretu) != 0)
                            {
                                SUB_DATA04 = "J" + moziretu;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　J　に数値がありません");
                            SUB_DATA04 = "J";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "K":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0 || moziretu == "0")
                            kn = 1;
                        Lflg++;
                        try
                        {
                            if (float.Parse(moziretu) != 0)
                            {
                                SUB_DATA05 = "K" + moziretu;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　K　に数値がありません");
                            SUB_DATA05 = "K";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "R":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0 || moziretu == "0")
                            kn = 1;
                        Lflg++;
                        try
                        {
                            // A nonzero R is written as typed; R0 is appended as well but
                            // reported, since a zero radius cannot describe an arc.
                            if (float.Parse(moziretu) != 0)
                            {
                                SUB_DATA2A = "R" + moziretu;
                            }
                            else
                            {
                                SUB_DATA2A += "R0";
                                MessageBox.Show(Convert.ToString(n + 1) + "行目の　R　の値が　0　です。");
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　R　に数値がありません");
                            SUB_DATA2A = "R";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "C":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0 || moziretu == "0")
                            kn = 1;
                        Lflg++;
                        try
                        {
                            // C follows the X rule but uses the flag s_f, which G28 and G30 also
                            // clear.
                            if (s_f)
                            {
                                if ((absolute && c != float.Parse(moziretu)) || (!absolute && float.Parse(moziretu) != 0))
                                {
                                    SUB_DATA09 = "C" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA09 = "C" + moziretu;
                                s_f = true;
                            }
                            c = absolute ? float.Parse(moziretu) : c + float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　C　に数値がありません");
                            SUB_DATA09 = "C";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "O":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            // The first O is always written; after that any nonzero O is written,
                            // so only O0 is dropped.
                            if (o_f)
                            {
                                if (!(float.Parse(moziretu) == 0))
                                {
                                    SUB_DATA3A = "O" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA3A = "O" + moziretu;
                                o_f = true;
                            }
                            o = float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　O　に数値がありません");
                            SUB_DATA3A = "O";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "N":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            // N follows the same rule: the first is always written, later ones
                            // only when nonzero.
                            if (n_f)
                            {
                                if (!(float.Parse(moziretu) == 0))
                                {
                                    SUB_DATA07 = "N" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA07 = "N" + moziretu;
                                n_f = true;
                            }
                            num = float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　N　に数値がありません");
                            SUB_DATA07 = "N";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "M":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            flametsu = float.Parse(moziretu);
                            // M words are never dropped, and several on one line are appended in
                            // order; codes below 10 get the prefix M0.
                            if (flametsu < 10)
                            {
                                SUB_DATA08 = SUB_DATA08 + "M0" + numerical_check(kn, flametsu.ToString());
                            }
                            else
                            {
                                SUB_DATA08 = SUB_DATA08 + "M" + numerical_check(kn, flametsu.ToString());
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　M　に数値がありません");
                            SUB_DATA08 = "M";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "F":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            if (f_f)
                            {
                                // After the first F, a feed is written only when it is nonzero and
                                // differs from the last one, so F100 followed by F100.0 drops the
                                // second. f is updated even for F0.
                                if (float.Parse(moziretu) != 0 && !(f == float.Parse(moziretu)))
                                {
                                    SUB_DATA0A = "F" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA0A = "F" + moziretu;
                                f_f = true;
                            }
                            f = float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　F　に数値がありません");
                            SUB_DATA0A = "F";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "S":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            // S uses t_f as its flag: the first is always written, later ones only
                            // when nonzero.
                            if (t_f)
                            {
                                if (!(float.Parse(moziretu) == 0))
                                {
                                    SUB_DATA0B = "S" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA0B = "S" + moziretu;
                                t_f = true;
                            }
                            s = float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　S　に数値がありません");
                            SUB_DATA0B = "S";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "T":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            flametsu = float.Parse(moziretu);
                            // T is always written, formatted through numerical_check.
                            SUB_DATA0C = "T" + numerical_check(kn, flametsu.ToString());
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　T　に数値がありません");
                            SUB_DATA0C = "T";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "H":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd_B(Lflg, Pre_text);
                        moziretu = Mid_A(Pre_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            // An H with digits is written as a number. With no digits, a following
                            // A, B or C is taken as part of the code and skipped; any other
                            // character is left for the next pass.
                            if (moziretu != "")
                            {
                                flamo = float.Parse(moziretu);
                                SUB_DATA0D = "H" + numerical_check(kn, flamo.ToString());
                            }
                            else
                            {//コードが直後にある場合
                                // When no digits follow, Lflg is one past the H here. The step
                                // below moves past the letter, and the Lflg-- in the last branch
                                // cancels that step.
                                if (Mid_A(Pre_text, Kakko1 + 1, 1) == "A") SUB_DATA0D = "HA";
                                else if (Mid_A(Pre_text, Kakko1 + 1, 1) == "B") SUB_DATA0D = "HB";
                                else if (Mid_A(Pre_text, Kakko1 + 1, 1) == "C") SUB_DATA0D = "HC";
                                else Lflg--;
                                Lflg++;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　H　に数値がありません");
                            SUB_DATA0D = "H";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "/":
                        // Block-delete slashes are kept and placed at the front of the rebuilt
                        // line.
                        SUB_DATA0F = SUB_DATA0F + Mid_A(Pre_text, Lflg, 1);
                        Lflg++;
                        p = 1;
                        break;
                    case "\n":
                        if (p == 0)
                        {
                            // An empty line becomes an empty entry, and so does each further
                            // newline in the run; these entries disappear in the collapse at the
                            // end.
                            SUB_DATA[n] = "";
                            Lflg++;
                            n++;
                            moziretu = Mid_A(Pre_text, Lflg, 1);
                            while (moziretu == "\n")
                            {
                                SUB_DATA[n] = "";
                                n++;
                                // The progress bar moves only while runs of blank lines are
                                // skipped.
                                progressBar1.Value = n;
                                Lflg++;
                                moziretu = Mid_A(Pre_text, Lflg, 1);
                            }
                            p = 0;
                            //改行データは抜けるので、行の先頭に接頭辞データはある。
                        }
                        break;
                    default:
                        // Any other character, such as a space or an address letter not handled
                        // above, is kept in input order in a catch-all buffer placed near the end
                        // of the line. For X10 Y5 P3 this buffer holds two spaces and P3, so the
                        // line becomes X10Y5  P3.
                        SUB_DATA0E = SUB_DATA0E + Mid_A(Pre_text, Lflg, 1);
                        Lflg++;
                        p = 1;
                        break;
                }


                // A newline at the read position ends the line. The buffers are joined in the
                // order slash, O, N, T, G, X, Y, Z, I, J, K, R, C, S, F, M, H, other characters,
                // comment, stored at index n and cleared, while modal state carries over.
                flametsu = Pre_text.IndexOf('\n', Lflg);
                if (flametsu == Lflg)
                {
                    SUB_DATA[n] = SUB_DATA0F + SUB_DATA3A + SUB_DATA07 + SUB_DATA0C + SUB_DATA06 + SUB_DATA00
                        + SUB_DATA01 + SUB_DATA02 + SUB_DATA03 + SUB_DATA04 + SUB_DATA05 + SUB_DATA2A + SUB_DATA09
                        + SUB_DATA0B + SUB_DATA0A + SUB_DATA08 + SUB_DATA0D + SUB_DATA0E
                        + SUB_DATA1A;
                    SUB_DATA0F = "";
                    SUB_DATA0D = "";
                    SUB_DATA00 = "";
                    SUB_DATA01 = "";
                    SUB_DATA02 = "";
                    SUB_DATA03 = "";
                    SUB_DATA04 = "";
                    SUB_DATA05 = "";
                    SUB_DATA2A = "";
                    SUB_DATA09 = "";
                    SUB_DATA3A = "";
                    SUB_DATA06 = "";
                    SUB_DATA07 = "";
                    SUB_DATA08 = "";
                    SUB_DATA0B = "";
                    SUB_DATA0A = "";
                    SUB_DATA0C = "";
                    SUB_DATA0E = "";
                    SUB_DATA1A = "";
                    // Steps past the newline and moves to the next slot.
                    Lflg++;
                    n++;
                }
            }
            // Lines whose words were all dropped are empty entries, so the join leaves runs of
            // newlines that these replacements collapse; for example, five newlines become two
            // after the first step and one after the last.
            BUF = string.Join("\n", SUB_DATA);
            BUF = BUF.Replace("\n\n\n\n", "\n");    //もし改行二つあったら一つにする
            BUF = BUF.Replace("\n\n\n", "\n");    //もし改行三つあったら一つにする
            BUF = BUF.Replace("\n\n", "\n");        //もし改行二つあったら一つにする
            return BUF;
        }

        // A
        private string Modality_A_sub()
        {
            //文字の位置からデータを取る
            int Lflg, p;
            // Works on CAM_text instead of a parameter and parses only G, X, Y, O, M, comments and
            // slashes; every other character is copied through. G90 and G91 are always written and
            // only change how X and Y are compared. After each O word, the first line with X or Y
            // writes them in full, and modal dropping resumes after that line.
            string moziretu;
            string[] SUB_DATA;
            string BUF;
            Lflg = 0;
            int n = 0;
            int Kakko1;
            float flamo;
            float flametsu;
            // Per-line buffers, joined at each newline in the order slash, O, G, X, Y, M, other
            // characters, comment.
            string SUB_DATA00 = ""; string SUB_DATA01 = ""; string SUB_DATA02 = ""; string SUB_DATA04 = "";
            string SUB_DATA08 = ""; string SUB_DATA09 = "";
            string SUB_DATA0E = "";
            string SUB_DATA0F = "";

            int kn = 0;
            bool x_f = false;
            bool y_f = false;
            // o_f becomes 1 once a G0–G3 code has been read, and ka holds the last such code;
            // together they drop a repeated motion code as in Modality_B.
            int o_f = 0;
            bool absolute = true;
            // absolute_f is true at the start and again after every O word, and X and Y are always
            // written while it is set. absolute_change records that such a line carried X or Y, so
            // the flag is cleared once that line is stored.
            bool absolute_f = true;
            // f is the first-seen flag for O; kansei holds the last O value.
            bool f = false;
            bool absolute_change = false;
            float x = 0, y = 0, kansei = 0;

            //  変換処理

            int ka = 0, kn2;
            // One slot per newline in CAM_text; text after the last newline is never stored.
            kn2 = CAM_text.Length - CAM_text.Replace("\n", "").Length;
            SUB_DATA = new string[kn2];
            Lflg = 0;                                           //検索start

            while (CAM_text.Length - 1 >= Lflg)
            {//ひとら
                p = 0;
                switch (Mid_A(CAM_text, Lflg, 1))
                {
                    case "(":
                        Kakko1 = Lflg;
                        if (CAM_text.IndexOf(')', Lflg) < 0 || CAM_text.IndexOf(')', Lflg) > CAM_text.IndexOf('\n', Lflg))
                        {
                            Lflg = CAM_text.IndexOf('\n', Lflg);
                            SUB_DATA09 = "(" + Mid_A(CAM_text, Kakko1 + 1, Lflg - Kakko1 - 1) + ")";
                        }
                        else
                        {
                            Lflg = CAM_text.IndexOf(')', Lflg);
                            SUB_DATA09 = "(" + Mid_A(CAM_text, Kakko1 + 1, Lflg - Kakko1);
                            Lflg++;
                        }
                        p = 1;
                        break;
                    case "G":
                        #region Case G
                        Kakko1 = Lflg;
                        // The returned index is used as the last character of the number, as in
                        // Modality_B.
                        Lflg = moziNumberEnd(Lflg);
                        moziretu = Mid_A(CAM_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            flamo = float.Parse(moziretu);
                            // Motion codes G0–G3 are dropped when they equal the last one read, so
                            // G1 after G01 disappears.
                            if (flamo < 4)
                            {
                                if (o_f == 1)
                                {
                                    if (!(ka == int.Parse(moziretu)))
                                    {
                                        SUB_DATA01 = SUB_DATA01 + "G0" + numerical_check(kn, flamo.ToString());
                                    }
                                }
                                else
                                {
                                    SUB_DATA01 = SUB_DATA01 + "G0" + numerical_check(kn, flamo.ToString());
                                }
                                o_f = 1;
                                ka = int.Parse(moziretu);
                            }
                            else if (flamo < 10)
                                SUB_DATA01 = SUB_DATA01 + "G0" + numerical_check(kn, flamo.ToString());
                            else
                            {
                                // G28 and G30 are stored at once as their own entry, copied from
                                // the G to the end of the line. The X and Y flags are cleared so
                                // the next positions are written again. Lflg moves past the
                                // newline here, so the check after the switch does not store this
                                // line a second time.
                                if (flamo == 28 || flamo == 30)
                                {
                                    x_f = y_f = false;
                                    Lflg = CAM_text.IndexOf('\n', Lflg);
                                    SUB_DATA[n] = Mid_A(CAM_text, Kakko1, Lflg - Kakko1);
                                    n++;
                                    Lflg++;
                                }
                                else
                                {
                                    SUB_DATA01 = SUB_DATA01 + "G" + numerical_check(kn, flamo.ToString());
                                }
                                // Only the mode changes here; the code itself was already written
                                // above.
                                if (flamo == 90) absolute = true;
                                else if (flamo == 91) absolute = false;
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　G　に数値がありません");
                            SUB_DATA01 = "G";
                        }
                        kn = 0;
                        p = 1;
                        #endregion
                        break;
                    case "X":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd(Lflg);
                        moziretu = Mid_A(CAM_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0 || moziretu == "0")
                            kn = 1;
                        Lflg++;
                        try
                        {
                            // Same comparison as in Modality_B, but skipped while absolute_f is
                            // set, so the word is written in full. Repeated X words on one line
                            // are appended rather than replaced.
                            if (x_f && !absolute_f)
                            {
                                if ((absolute && x != float.Parse(moziretu)) || (!absolute && float.Parse(moziretu) != 0))
                                {
                                    SUB_DATA00 = SUB_DATA00 + "X" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA00 = SUB_DATA00 + "X" + moziretu;
                                x_f = true;
                            }
                            x = absolute ? float.Parse(moziretu) : x + float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　X　に数値がありません");
                            SUB_DATA00 = "X";
                        }
                        kn = 0;
                        p = 1;
                        // Marks that this line wrote positions while absolute_f was set, so the
                        // full-position rule ends with this line.
                        if (absolute_f) absolute_change = true;
                        break;
                    case "Y":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd(Lflg);
                        moziretu = Mid_A(CAM_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0 || moziretu == "0")
                            kn = 1;
                        Lflg++;
                        try
                        {
                            if (y_f && !absolute_f)
                            {
                                // Same rule as X, with its own flag and last position.
                                if ((absolute && y != float.Parse(moziretu)) || (!absolute && float.Parse(moziretu) != 0))
                                {
                                    SUB_DATA02 = SUB_DATA02 + "Y" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA02 = SUB_DATA02 + "Y" + moziretu;
                                y_f = true;
                            }
                            y = absolute ? float.Parse(moziretu) : y + float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　Y　に数値がありません");
                            SUB_DATA02 = "Y";
                        }
                        kn = 0;
                        p = 1;
                        if (absolute_f) absolute_change = true;
                        break;
                    case "O":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd(Lflg);
                        moziretu = Mid_A(CAM_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            // After the first O, only nonzero O words are written, appended to any
                            // O already on the line.
                            if (f)
                            {
                                if (!(float.Parse(moziretu) == 0))
                                {
                                    SUB_DATA04 = SUB_DATA04 + "O" + moziretu;
                                }
                            }
                            else
                            {
                                SUB_DATA04 = "O" + moziretu;
                                f = true;
                            }
                            kansei = float.Parse(moziretu);
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　O　に数値がありません");
                            SUB_DATA04 = "O";
                        }
                        kn = 0;
                        p = 1;
                        // Each O word restarts the full-position rule: the first line from here on
                        // that carries X or Y writes them unconditionally.
                        absolute_f = true;
                        break;
                    case "M":
                        Kakko1 = Lflg;
                        Lflg = moziNumberEnd(Lflg);
                        moziretu = Mid_A(CAM_text, Kakko1 + 1, Lflg - Kakko1);
                        if (moziretu.IndexOf('.', 0) >= 0)
                            kn = 1;
                        Lflg++;
                        try
                        {
                            flamo = float.Parse(moziretu);
                            // M is never dropped; codes below 10 get the prefix M0.
                            if (flamo < 10)
                            {
                                SUB_DATA08 = SUB_DATA08 + "M0" + numerical_check(kn, flamo.ToString());
                            }
                            else
                            {
                                SUB_DATA08 = SUB_DATA08 + "M" + numerical_check(kn, flamo.ToString());
                            }
                        }
                        catch
                        {
                            MessageBox.Show(Convert.ToString(n + 1) + "行目の　M　に数値がありません");
                            SUB_DATA08 = "M";
                        }
                        kn = 0;
                        p = 1;
                        break;
                    case "/":
                        // Block-delete slashes go to the front of the rebuilt line.
                        SUB_DATA0F = SUB_DATA0F + Mid_A(CAM_text, Lflg, 1);
                        Lflg++;
                        p = 1;
                        break;
                    case "\n":
                        if (p == 0)
                        {
                            // Empty lines become empty entries, as in Modality_B, and vanish in
                            // the collapse at the end.
                            SUB_DATA[n] = "";
                            Lflg++;
                            n++;
                            moziretu = Mid_A(CAM_text, Lflg, 1);
                            while (moziretu == "\n")
                            {
                                SUB_DATA[n] = "";
                                n++;
                                progressBar1.Value = n;
                                Lflg++;
                                moziretu = Mid_A(CAM_text, Lflg, 1);
                            }
                            p = 0;
                        }
                        break;
                    default:
                        // Everything else, including Z, F, S and spaces, is copied through
                        // unchanged and in order. For G01X10.Z-5.F100 the text Z-5.F100 ends up in
                        // this buffer, after the G and X words.
                        SUB_DATA0E = SUB_DATA0E + Mid_A(CAM_text, Lflg, 1);
                        Lflg++;
                        p = 1;
                        break;
                }

                flametsu = CAM_text.IndexOf('\n', Lflg);
                // A newline at the read position ends the line; its buffers are joined, stored at
                // index n and cleared.
                if (flametsu == Lflg)
                {
                    SUB_DATA[n] = SUB_DATA0F + SUB_DATA04 + SUB_DATA01 + SUB_DATA00 + SUB_DATA02 + SUB_DATA08 + SUB_DATA0E + SUB_DATA09;
                    SUB_DATA0F = "";
                    SUB_DATA00 = "";
                    SUB_DATA02 = "";
                    SUB_DATA04 = "";
                    SUB_DATA01 = "";
                    SUB_DATA08 = "";
                    SUB_DATA0E = "";
                    SUB_DATA09 = "";
                    Lflg++;
                    n++;
                    // Ends the full-position rule once a line that carried X or Y has been stored.
                    if (absolute_change)
                    {
                        absolute_f = false;
                        absolute_change = false;
                    }
                }
            }
            // Two passes of the double-newline replacement collapse empty entries; for example,
            // four newlines become two and then one.
            BUF = string.Join("\n", SUB_DATA);
            BUF = BUF.Replace("\n\n", "\n");
            BUF = BUF.Replace("\n\n", "\n");          //もし改行二つあったら一つにする
            return BUF;
        }
        #endregion
    }
}
