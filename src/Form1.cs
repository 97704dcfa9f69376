/*
 * Form1 is the main window: it holds two editor TextBoxes in front of two RichTextBoxes and
 * restores many option controls from Properties.Settings.Default. The constructor runs
 * InitializeComponent, then subscribes the Ctrl+wheel handler and the line-ending normalizer.
 * Form1_Load runs later. It brings the editors forward, sizes their font from settings and records
 * that size in fTextSize. It then adds the highlight handlers on TextChanged and the shared
 * drag-and-drop handlers for all four boxes. Finally it copies every saved value into its control,
 * fixes up dependent visibility and label text, and calls tabControl1_set once everything is
 * loaded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;
using Microsoft.VisualBasic;
using System.Collections.Concurrent;
using Properties = NCx2.Properties;

namespace WindowsFormsApplication1 {
    public partial class Form1 : Form {
        private static Form1 _form1Instance;
        private Form2 form2;
        private Form3 form3;
        private NCx2.Form4 form4;
        private Form5 form5;
        private NCx2.Form7 form7;
        private NCx2.Form8 form8;

        private string CAM_text = "";       //変換元のテキスト
        private int countGyou;              //行数
        private string pro_num;             //数値の文字列
        private float fTextSize;            //テキストの倍率
        private bool isSyncing1, isSyncing2;
        private bool ContrlButton, MouseEnt;
        private float wheelPrevious = 0;

        /// <summary>
        /// The constructor's order matters: InitializeComponent creates TextBox1, TextBox2,
        /// richTextBox1 and richTextBox2, so subscribing to their events before it runs would
        /// dereference null fields and throw NullReferenceException.
        /// </summary>
        public Form1() {
            InitializeComponent();
            // Ctrl + ホイールで文字の大きさを変える
            TextBox1.MouseWheel += textBox1_MouseWheel;
            // Both editors are given the same wheel handler, so that handler is the one place to
            // change wheel behaviour, and it must use the sender to tell the two editors apart.
            TextBox2.MouseWheel += textBox1_MouseWheel;
            // Windows の RichTextBox は改行を \n だけで持つ。Mono でも同じに保つ
            richTextBox1.TextChanged += RichTextBox_LineEnds;
            // These subscriptions are made in the constructor, before Form1_Load adds the
            // highlight handlers to the same TextChanged events. Handlers run in subscription
            // order, so the line endings are already normalized when the highlight handler for a
            // rich box runs.
            richTextBox2.TextChanged += RichTextBox_LineEnds;
        }

        /// <summary>
        /// The Text getter is read three times here, for the check and for each Replace. Setting
        /// box.Text raises TextChanged again and re-enters this method, but the rewritten text
        /// holds no '\r', so the guard stops the recursion after one extra call.
        /// </summary>
        private void RichTextBox_LineEnds(object sender, EventArgs e) {
            RichTextBox box = (RichTextBox)sender;
            // "\r\n" is replaced before any lone '\r'. Done the other way round, each CRLF would
            // become "\n\n" and double the line count. Example: "a\r\nb\rc" becomes "a\nb\rc"
            // after the first Replace and "a\nb\nc" after the second.
            if (box.Text.IndexOf('\r') >= 0) box.Text = box.Text.Replace("\r\n", "\n").Replace('\r', '\n');
        }

        //文字列中の文字の数
        private int CountChar(string s, char c) {
            // The count is the drop in length after every occurrence of c is removed. Example: s =
            // "G01X1.Y2." (9 chars) with c = '.' leaves "G01X1Y2" (7 chars), so the result is 2.
            // An empty string, or one without c, gives 0. A null s throws NullReferenceException.
            return s.Length - s.Replace(c.ToString(), "").Length;
        }

        //右のテキストを左へ移動
        private void f17button_Move2_Click(object sender, EventArgs e) {
            // The copy must happen before the clear, or the right-hand text would be lost. Each
            // assignment raises that box's TextChanged, so the line-end normalizer and the
            // highlight handler run once for the left box and once for the cleared right box.
            richTextBox1.Text = richTextBox2.Text;
            richTextBox2.Text = "";
        }

        // フォーム起動時
        private void Form1_Load(object sender, EventArgs e) {
            // The helper rich boxes stand behind the editors; Mono draws them on top unless the
            // editors are brought to the front.
            TextBox1.BringToFront();
            TextBox2.BringToFront();

            // Font objects are immutable, so a new Font is built with the saved size while keeping
            // the designer's family and style. The size is in points, the default unit of this
            // Font constructor.
            TextBox1.Font = new Font(TextBox1.Font.FontFamily, Properties.Settings.Default.D_TextSize, TextBox1.Font.Style);
            // TextBox2 deliberately takes family and style from TextBox1, whose font was replaced
            // on the previous line, so both editors end up with identical fonts even if the
            // designer gave them different ones.
            TextBox2.Font = new Font(TextBox1.Font.FontFamily, Properties.Settings.Default.D_TextSize, TextBox1.Font.Style);
            // fTextSize is read back from the font that was just applied rather than from settings
            // directly. It therefore holds the size the control actually uses, and it stays unset
            // until Form1_Load runs.
            fTextSize = TextBox1.Font.Size;                                 //テキスト倍率の初期値を取得
            // The highlight handlers are subscribed here rather than in the constructor. For the
            // rich boxes this puts them after RichTextBox_LineEnds in the invocation list, so they
            // see normalized text.
            TextBox1.TextChanged += new EventHandler(TextBox1_TextChanged); //文字入力が変わるたび、ハイライト関数を起動
            richTextBox1.TextChanged += new EventHandler(richTextBox1_TextChanged); //文字入力が変わるたび、ハイライト関数を起動
            TextBox2.TextChanged += new EventHandler(TextBox2_TextChanged); //文字入力が変わるたび、ハイライト関数を起動
            richTextBox2.TextChanged += new EventHandler(richTextBox2_TextChanged); //文字入力が変わるたび、ハイライト関数を起動

            #region ドラッグアンドドロップ登録処理             

            //richText画面にドラッグアンドドロップイベント
            richTextBox1.AllowDrop = true;
            // AllowDrop must be true or Windows Forms never raises DragEnter and DragDrop for the
            // control. All four boxes share the same two handlers, so a file dropped on any of
            // them goes through the same code.
            richTextBox1.DragEnter += new DragEventHandler(Form1_DragEnter);
            richTextBox1.DragDrop += new DragEventHandler(Form1_DragDrop);
            richTextBox2.AllowDrop = true;
            richTextBox2.DragEnter += new DragEventHandler(Form1_DragEnter);
            richTextBox2.DragDrop += new DragEventHandler(Form1_DragDrop);
            // The editors a user sees stand in front of the rich boxes and load a dropped file too.
            TextBox1.AllowDrop = true;
            // The editors also need their own registration, because they sit in front of the rich
            // boxes and a drop over them never reaches the box behind.
            TextBox1.DragEnter += new DragEventHandler(Form1_DragEnter);
            TextBox1.DragDrop += new DragEventHandler(Form1_DragDrop);
            TextBox2.AllowDrop = true;
            TextBox2.DragEnter += new DragEventHandler(Form1_DragEnter);
            TextBox2.DragDrop += new DragEventHandler(Form1_DragDrop);
            #endregion

            #region 設定ファイル読み込み処理  

            // From here on each control takes its saved value from Properties.Settings.Default.
            // Some setting keys do not match the control names, for example SecondAbsCheckBox
            // reads D_F111checkBoxR2ndABS. When renaming either side, change the pairing here and
            // the matching save code together.
            SecondAbsCheckBox.Checked = Properties.Settings.Default.D_F111checkBoxR2ndABS;
            F111checkBoxR2nd.Checked = Properties.Settings.Default.D_F111checkBoxR2nd;

            // The F114 group is 19 pairs of P and PS text boxes, numbered 01 to 19, each restored
            // from the setting with the same suffix.
            F114textBoxP01.Text = Properties.Settings.Default.D_F114textBoxP01;
            F114textBoxPS01.Text = Properties.Settings.Default.D_F114textBoxPS01;
            F114textBoxP02.Text = Properties.Settings.Default.D_F114textBoxP02;
            F114textBoxPS02.Text = Properties.Settings.Default.D_F114textBoxPS02;
            F114textBoxP03.Text = Properties.Settings.Default.D_F114textBoxP03;
            F114textBoxPS03.Text = Properties.Settings.Default.D_F114textBoxPS03;
            F114textBoxP04.Text = Properties.Settings.Default.D_F114textBoxP04;
            F114textBoxPS04.Text = Properties.Settings.Default.D_F114textBoxPS04;
            F114textBoxP05.Text = Properties.Settings.Default.D_F114textBoxP05;
            F114textBoxPS05.Text = Properties.Settings.Default.D_F114textBoxPS05;
            F114textBoxP06.Text = Properties.Settings.Default.D_F114textBoxP06;
            F114textBoxPS06.Text = Properties.Settings.Default.D_F114textBoxPS06;
            F114textBoxP07.Text = Properties.Settings.Default.D_F114textBoxP07;
            F114textBoxPS07.Text = Properties.Settings.Default.D_F114textBoxPS07;
            F114textBoxP08.Text = Properties.Settings.Default.D_F114textBoxP08;
            F114textBoxPS08.Text = Properties.Settings.Default.D_F114textBoxPS08;
            F114textBoxP09.Text = Properties.Settings.Default.D_F114textBoxP09;
            F114textBoxPS09.Text = Properties.Settings.Default.D_F114textBoxPS09;
            F114textBoxP10.Text = Properties.Settings.Default.D_F114textBoxP10;
            F114textBoxPS10.Text = Properties.Settings.Default.D_F114textBoxPS10;
            F114textBoxP11.Text = Properties.Settings.Default.D_F114textBoxP11;
            F114textBoxPS11.Text = Properties.Settings.Default.D_F114textBoxPS11;
            F114textBoxP12.Text = Properties.Settings.Default.D_F114textBoxP12;
            F114textBoxPS12.Text = Properties.Settings.Default.D_F114textBoxPS12;
            F114textBoxP13.Text = Properties.Settings.Default.D_F114textBoxP13;
            F114textBoxPS13.Text = Properties.Settings.Default.D_F114textBoxPS13;
            F114textBoxP14.Text = Properties.Settings.Default.D_F114textBoxP14;
            F114textBoxPS14.Text = Properties.Settings.Default.D_F114textBoxPS14;
            F114textBoxP15.Text = Properties.Settings.Default.D_F114textBoxP15;
            F114textBoxPS15.Text = Properties.Settings.Default.D_F114textBoxPS15;
            F114textBoxP16.Text = Properties.Settings.Default.D_F114textBoxP16;
            F114textBoxPS16.Text = Properties.Settings.Default.D_F114textBoxPS16;
            F114textBoxP17.Text = Properties.Settings.Default.D_F114textBoxP17;
            F114textBoxPS17.Text = Properties.Settings.Default.D_F114textBoxPS17;
            F114textBoxP18.Text = Properties.Settings.Default.D_F114textBoxP18;
            F114textBoxPS18.Text = Properties.Settings.Default.D_F114textBoxPS18;
            F114textBoxP19.Text = Properties.Settings.Default.D_F114textBoxP19;
            F114textBoxPS19.Text = Properties.Settings.Default.D_F114textBoxPS19;

            // F115 group: the PB, PM, PS and PR coordinate boxes for x, y and z, plus the GEN and
            // copy-count fields and their option check boxes and plane radio buttons.
            F115textBoxPBx.Text = Properties.Settings.Default.D_F115textBoxPBx;
            F115textBoxPBy.Text = Properties.Settings.Default.D_F115textBoxPBy;
            F115textBoxPBz.Text = Properties.Settings.Default.D_F115textBoxPBz;
            F115textBoxPMx.Text = Properties.Settings.Default.D_F115textBoxPMx;
            F115textBoxPMy.Text = Properties.Settings.Default.D_F115textBoxPMy;
            F115textBoxPMz.Text = Properties.Settings.Default.D_F115textBoxPMz;
            F115textBoxPSx.Text = Properties.Settings.Default.D_F115textBoxPSx;
            F115textBoxPSy.Text = Properties.Settings.Default.D_F115textBoxPSy;
            F115textBoxPSz.Text = Properties.Settings.Default.D_F115textBoxPSz;
            F115textBoxPRx.Text = Properties.Settings.Default.D_F115textBoxPRx;
            F115textBoxPRy.Text = Properties.Settings.Default.D_F115textBoxPRy;
            F115textBoxPRz.Text = Properties.Settings.Default.D_F115textBoxPRz;
            F115textBoxGEN.Text = Properties.Settings.Default.D_F115textBoxGEN;
            F115textBoxCopyNum.Text = Properties.Settings.Default.D_F115textBoxCopyNum;
            F115checkBoxPSxyz.Checked = Properties.Settings.Default.D_F115checkBoxPSxyz;
            F115checkBoxCopy.Checked = Properties.Settings.Default.D_F115checkBoxCopy;
            F115checkBoxPSG0203toG01.Checked = Properties.Settings.Default.D_F115checkBoxPSG0203toG01;
            F115radioButton3D.Checked = Properties.Settings.Default.D_F115radioButton3D;
            F115radioButtonG17.Checked = Properties.Settings.Default.D_F115radioButtonG17;
            F115radioButtonG18.Checked = Properties.Settings.Default.D_F115radioButtonG18;
            F115radioButtonG19.Checked = Properties.Settings.Default.D_F115radioButtonG19;
            F115checkBoxCopySEcomm.Checked = Properties.Settings.Default.D_F115checkBoxCopySEcomm;

            F115textBoxOffset3.Text = Properties.Settings.Default.D_F115textBoxOffset3;
            F115checkBoxOffset.Checked = Properties.Settings.Default.D_F115checkBoxOffset;

            // F116 group: two points, where the second Y box can also hold an angle, plus plane
            // and axis radios. label213 and label214 have their caption text persisted in settings
            // as well, so their wording survives a restart.
            F116textBoxP1x.Text = Properties.Settings.Default.D_F116textBoxP1x;
            F116textBoxP1y.Text = Properties.Settings.Default.D_F116textBoxP1y;
            F116textBoxP2x.Text = Properties.Settings.Default.D_F116textBoxP2x;
            P2YOrAngleTextBox.Text = Properties.Settings.Default.D_F116textBoxP2yorA;
            label214.Text = Properties.Settings.Default.D_label214;
            label213.Text = Properties.Settings.Default.D_label213;
            F116checkBoxLINEtype.Checked = Properties.Settings.Default.D_F116checkBoxLINEtype;
            F116radioButtonG17.Checked = Properties.Settings.Default.D_F116radioButtonG17;
            F116radioButtonG18.Checked = Properties.Settings.Default.D_F116radioButtonG18;
            F116radioButtonG19.Checked = Properties.Settings.Default.D_F116radioButtonG19;
            F116radioButtonXaxis.Checked = Properties.Settings.Default.D_F116radioButtonXaxis;
            F116radioButtonYaxis.Checked = Properties.Settings.Default.D_F116radioButtonYaxis;
            F116radioButtonZaxis.Checked = Properties.Settings.Default.D_F116radioButtonZaxis;
            F116checkBoxAxisType.Checked = Properties.Settings.Default.D_F116checkBoxAxisType;
            F116checkBoxCopy.Checked = Properties.Settings.Default.D_F116checkBoxCopy;
            F116checkBoxCopySEcomm.Checked = Properties.Settings.Default.D_F116checkBoxCopySEcomm;

            label215.Text = Properties.Settings.Default.D_label215;

            // F117 group: before/after text pairs for STOP, END and six further slots A to F, plus
            // the N and T options.
            F117textBoxSTOPbeforeA.Text = Properties.Settings.Default.D_F117textBoxSTOPbeforeA;
            F117textBoxSTOPbeforeB.Text = Properties.Settings.Default.D_F117textBoxSTOPbeforeB;
            F117textBoxSTOPafter.Text = Properties.Settings.Default.D_F117textBoxSTOPafter;
            F117textBoxENDbeforeA.Text = Properties.Settings.Default.D_F117textBoxENDbeforeA;
            F117textBoxENDbeforeB.Text = Properties.Settings.Default.D_F117textBoxENDbeforeB;
            F117textBoxENDafter.Text = Properties.Settings.Default.D_F117textBoxENDafter;
            F117checkBoxN.Checked = Properties.Settings.Default.D_F117checkBoxN;
            F117checkBoxT.Checked = Properties.Settings.Default.D_F117checkBoxT;
            F117textBoxN.Text = Properties.Settings.Default.D_F117textBoxN;
            F117textBoxN2.Text = Properties.Settings.Default.D_F117textBoxN2;
            F117textBoxT.Text = Properties.Settings.Default.D_F117textBoxT;
            F117textBoxT2.Text = Properties.Settings.Default.D_F117textBoxT2;
            F117textBoxSbefore.Text = Properties.Settings.Default.D_F117textBoxSbefore;
            F117textBoxSafter.Text = Properties.Settings.Default.D_F117textBoxSafter;
            F117textBoxOtherbeforeA.Text = Properties.Settings.Default.D_F117textBoxOtherbeforeA;
            F117textBoxOtherafterA.Text = Properties.Settings.Default.D_F117textBoxOtherafterA;
            F117textBoxOtherbeforeB.Text = Properties.Settings.Default.D_F117textBoxOtherbeforeB;
            F117textBoxOtherafterB.Text = Properties.Settings.Default.D_F117textBoxOtherafterB;
            F117textBoxOtherbeforeC.Text = Properties.Settings.Default.D_F117textBoxOtherbeforeC;
            F117textBoxOtherafterC.Text = Properties.Settings.Default.D_F117textBoxOtherafterC;
            F117textBoxOtherbeforeD.Text = Properties.Settings.Default.D_F117textBoxOtherbeforeD;
            F117textBoxOtherafterD.Text = Properties.Settings.Default.D_F117textBoxOtherafterD;
            F117textBoxOtherbeforeE.Text = Properties.Settings.Default.D_F117textBoxOtherbeforeE;
            F117textBoxOtherafterE.Text = Properties.Settings.Default.D_F117textBoxOtherafterE;
            F117textBoxOtherbeforeF.Text = Properties.Settings.Default.D_F117textBoxOtherbeforeF;
            F117textBoxOtherafterF.Text = Properties.Settings.Default.D_F117textBoxOtherafterF;

            // These values feed the main conversion settings. The header and footer boxes take
            // their saved values first, with fallbacks if those are empty.
            textBoxAccuracy.Text = Properties.Settings.Default.D_textBoxAccuracy;
            textReturnP.Text = Properties.Settings.Default.D_textReturnP;
            textBoxBeginningP.Text = Properties.Settings.Default.D_textBoxBeginningP;
            textBoxProcessingP.Text = Properties.Settings.Default.D_textBoxProcessingP;
            textBoxSideV.Text = Properties.Settings.Default.D_textBoxSideV;
            textBoxUnderV.Text = Properties.Settings.Default.D_textBoxUnderV;
            textBoxSpinV.Text = Properties.Settings.Default.D_textBoxSpinV;
            textBoxOrigin.Text = Properties.Settings.Default.D_textBoxOrigin;
            checkBox_firstG00.Checked = Properties.Settings.Default.D_checkBox_firstG00;
            textBox_hetter.Text = Properties.Settings.Default.D_textBox_hetter;
            textBox_futter.Text = Properties.Settings.Default.D_textBox_futter;
            // The fallback header and footer use "\r\n" because a multiline Windows Forms TextBox
            // needs CRLF to show line breaks.
            if (textBox_hetter.Text == "") textBox_hetter.Text = "%\r\nO1001\r\nG17G40G80G90\r\nG92";
            if (textBox_futter.Text == "") textBox_futter.Text = "M05\r\nM30\r\n%\r\n";
            textBoxDNumber.Text = Properties.Settings.Default.D_textBoxDNumber;
            textBoxSPx.Text = Properties.Settings.Default.D_textBoxSPx;
            textBoxSPy.Text = Properties.Settings.Default.D_textBoxSPy;
            F12_checkBox_WEDM_Many.Checked = Properties.Settings.Default.D_F12_checkBox_WEDM;
            F12_checkBoxWireOffset.Checked = Properties.Settings.Default.D_F12_checkBoxWireOffset;
            // This branch picks between two saved sets of EPack, wire-offset, header and footer
            // values. The unsuffixed keys are used when F12_checkBox_MorS is checked and the _So
            // keys when it is not.
            if (F12_checkBox_MorS.Checked) {
                textBoxEPack01.Text = Properties.Settings.Default.D_textBoxEPack01;
                textBoxEPack02.Text = Properties.Settings.Default.D_textBoxEPack02;
                textBoxWireOffset.Text = Properties.Settings.Default.D_textBoxWireOffset;
                textBox_hetter2.Text = Properties.Settings.Default.D_textBox_hetter2;
                textBox_futter2.Text = Properties.Settings.Default.D_textBox_futter2;
            } else {
                textBoxEPack01.Text = Properties.Settings.Default.D_textBoxEPack01_So;
                textBoxEPack02.Text = Properties.Settings.Default.D_textBoxEPack02_So;
                textBoxWireOffset.Text = Properties.Settings.Default.D_textBoxWireOffset_So;
                textBox_hetter2.Text = Properties.Settings.Default.D_textBox_hetter2_So;
                textBox_futter2.Text = Properties.Settings.Default.D_textBox_futter2_So;
            }
            F12_checkBox_MorS.Checked = Properties.Settings.Default.D_F12_checkBox_MorS;
            F12_checkBox_FeedON.Checked = Properties.Settings.Default.D_F12_checkBox_FeedON;
            F12_checkBox_WEDM_Many.Checked = Properties.Settings.Default.D_F12_checkBox_WEDM_Many;
            F12_checkBox_WEDM_AutoConnection.Checked = Properties.Settings.Default.D_F12_checkBox_WEDM_AutoConnection;
            F12_textBox_startCircle.Text = Properties.Settings.Default.D_F12_textBox_startCircle;
            F121_checkBoxOffsetG412.Checked = Properties.Settings.Default.D_F121_checkBoxOffsetG412;
            F121_textBoxToolNum.Text = Properties.Settings.Default.D_F121_textBoxToolNum;
            F121_textBox_startCircle.Text = Properties.Settings.Default.D_F121_textBox_startCircle;
            F121checkBoxMany.Checked = Properties.Settings.Default.D_F121checkBoxMany;
            // Restoring the three radio Checked values one after another means that, where they
            // share a parent, setting one to true clears the others. If more than one saved value
            // were true, the last one set would win.
            F12radioButtonG92.Checked = Properties.Settings.Default.D_F12radioButtonG92;
            F12radioButtonG54.Checked = Properties.Settings.Default.D_F12radioButtonG54;
            F12radioButtonG15.Checked = Properties.Settings.Default.D_F12radioButtonG15;
            // The header and footer pair is chosen by the restored radio. If neither G92 nor G54
            // is checked, including when no radio is checked at all, the G15 pair is used.
            if (F12radioButtonG92.Checked) {
                textBox_hetter.Text = Properties.Settings.Default.D_F12hetterG92;
                textBox_futter.Text = Properties.Settings.Default.D_F12futterG92;
            } else if (F12radioButtonG54.Checked) {
                textBox_hetter.Text = Properties.Settings.Default.D_F12hetterG54;
                textBox_futter.Text = Properties.Settings.Default.D_F12futterG54;
            } else {
                textBox_hetter.Text = Properties.Settings.Default.D_F12hetterG15;
                textBox_futter.Text = Properties.Settings.Default.D_F12futterG15;
            }
            // Picks between the F-suffixed and O-suffixed saved drill main-program and memo texts,
            // depending on F12checkBoxDrillCAM_FO.
            if (F12checkBoxDrillCAM_FO.Checked) {
                textBox_D_MainP.Text = Properties.Settings.Default.D_textBox_D_MainPF;
                textBox_D_memo.Text = Properties.Settings.Default.D_textBox_D_memoF;
            } else {
                textBox_D_MainP.Text = Properties.Settings.Default.D_textBox_D_MainPO;
                textBox_D_memo.Text = Properties.Settings.Default.D_textBox_D_memoO;
            }
            F12checkBoxDrillCAM_FO.Checked = Properties.Settings.Default.D_F12checkBoxDrillCAM_FO;
            F12checkBoxDrillCAM_MS.Checked = Properties.Settings.Default.D_F12checkBoxDrillCAM_MS;
            // Restores the check boxes named GC, GRU, GRB, GLU and GLB, plus the second coolant
            // option.
            checkBoxGC.Checked = Properties.Settings.Default.D_checkBoxGC;
            checkBoxGRU.Checked = Properties.Settings.Default.D_checkBoxGRU;
            checkBoxGRB.Checked = Properties.Settings.Default.D_checkBoxGRB;
            checkBoxGLU.Checked = Properties.Settings.Default.D_checkBoxGLU;
            checkBoxGLB.Checked = Properties.Settings.Default.D_checkBoxGLB;
            checkBoxCool2.Checked = Properties.Settings.Default.D_checkBoxCool2;

            checkBoxInverse.Checked = Properties.Settings.Default.D_checkBoxInverse;
            ToolNum16.Text = Properties.Settings.Default.D_ToolNum16;
            ToolHNum16.Text = Properties.Settings.Default.D_ToolHNum16;

            // A second set of return, beginning and processing points and feed/spin values, stored
            // under keys ending in 2 and kept apart from the first set.
            textBoxReturnP2.Text = Properties.Settings.Default.D_textBoxReturnP2;
            textBoxBeginningP2.Text = Properties.Settings.Default.D_textBoxBeginningP2;
            textBoxProcessingP2.Text = Properties.Settings.Default.D_textBoxProcessingP2;
            textBoxSideV2.Text = Properties.Settings.Default.D_textBoxSideV2;
            textBoxUnderV2.Text = Properties.Settings.Default.D_textBoxUnderV2;
            textBoxSpinV2.Text = Properties.Settings.Default.D_textBoxSpinV2;

            // Maximum X and Y values, plus the check box stored as D_checkBox_kakou_max_xy.
            kakou_max_x.Text = Properties.Settings.Default.D_kakou_max_x;
            kakou_max_y.Text = Properties.Settings.Default.D_kakou_max_y;
            kakou_max_xy.Checked = Properties.Settings.Default.D_checkBox_kakou_max_xy;

            checkBox_OSPxFANUC.Checked = Properties.Settings.Default.D_checkBox_OSPxFANUC;
            comboBoxGenten54.Text = Properties.Settings.Default.D_comboBoxGenten54;
            textBox_YEndPosi.Text = Properties.Settings.Default.D_textBox_YEndPosi;

            checkBox_MCxCAMM3.Checked = Properties.Settings.Default.D_checkBox_MCxCAMM3;
            F13genten_x.Text = Properties.Settings.Default.D_F13genten_x;
            F13genten_y.Text = Properties.Settings.Default.D_F13genten_y;
            // D_F7FontCount is reset to 0 in memory on every start. Nothing here saves settings,
            // so the stored value changes only if settings are saved later.
            Properties.Settings.Default.D_F7FontCount = 0;

            // Layer options: the origin layer and circle, and separate layer names for G00/G01
            // moves in XY, XYZ and Z only. These are followed by the output flags for G00,
            // sequence numbers, modal words, arc IJ and RL.
            checkBox_ORIGIN_Layer.Checked = Properties.Settings.Default.D_checkBox_ORIGIN_Layer;
            checkBox_2D3D_Layer.Checked = Properties.Settings.Default.D_checkBox_2D3D_Layer;
            checkBox_Z_Layer.Checked = Properties.Settings.Default.D_checkBox_Z_Layer;
            ORIGIN_Layer.Text = Properties.Settings.Default.D_ORIGIN_Layer;
            ORIGIN_circle.Text = Properties.Settings.Default.D_ORIGIN_circle;
            G00XY_Layer.Text = Properties.Settings.Default.D_G00XY_Layer;
            G01XY_Layer.Text = Properties.Settings.Default.D_G01XY_Layer;
            G00XYZ_Layer.Text = Properties.Settings.Default.D_G00XYZ_Layer;
            G01XYZ_Layer.Text = Properties.Settings.Default.D_G01XYZ_Layer;
            G00Z_Layer.Text = Properties.Settings.Default.D_G00Z_Layer;
            G01Z_Layer.Text = Properties.Settings.Default.D_G01Z_Layer;
            checkBox_G00OUT.Checked = Properties.Settings.Default.D_checkBox_G00OUT;
            checkBoxSeqNum.Checked = Properties.Settings.Default.D_checkBoxSeqNum;
            checkBoxModaliy.Checked = Properties.Settings.Default.D_checkBoxModaliy;
            checkBoxArcIJ.Checked = Properties.Settings.Default.D_checkBoxArcIJ;
            checkBoxRL.Checked = Properties.Settings.Default.D_checkBoxRL;


            textBoxZapp.Text = Properties.Settings.Default.D_textBoxZapp;
            textBoxZfeed.Text = Properties.Settings.Default.D_textBoxZfeed;
            textBoxXYfeed.Text = Properties.Settings.Default.D_textBoxXYfeed;
            textBoxPlus2.Text = Properties.Settings.Default.D_textBoxPlus2;
            textBoxPlusALL.Text = Properties.Settings.Default.D_textBoxPlusALL;
            textBoxDiameter.Text = Properties.Settings.Default.D_textBoxDiameter;
            checkBoxSF.Checked = Properties.Settings.Default.D_checkBoxSF;
            checkBoxOffset.Checked = Properties.Settings.Default.D_checkBoxOffset;
            // textBoxNoseR_Num is visible exactly when checkBoxOffset is unchecked, which is the
            // same as Visible = !checkBoxOffset.Checked. This is set only once here, from the
            // restored value.
            if (checkBoxOffset.Checked) textBoxNoseR_Num.Visible = false; else textBoxNoseR_Num.Visible = true;
            textBoxNoseR_Num.Text = Properties.Settings.Default.D_textBoxNoseR_Num;

            F111checkBoxAcuteR.Checked = Properties.Settings.Default.D_F111checkBoxAcuteR;
            F111checkBox_ForO.Checked = Properties.Settings.Default.D_F111checkBox_ForO;
            textBoxPOSTr.Text = Properties.Settings.Default.D_textBoxPOSTr;
            F114checkBox.Checked = Properties.Settings.Default.D_F114checkBox;
            textBoxCh1.Text = Properties.Settings.Default.D_textBoxCh1;
            textBoxCh2.Text = Properties.Settings.Default.D_textBoxCh2;
            textBoxOffset.Text = Properties.Settings.Default.D_textBoxOffset;


            // F1t6 group: tool diameter, sizes X/Y/R, four Z levels, GX/GY, spindle and feed
            // values, direction, ABS, coolant, tool numbers, controller type and origin combo.
            F1t6_textBox_toolD.Text = Properties.Settings.Default.D_F1t6_textBox_toolD;
            F1t6_textBox_sizeX.Text = Properties.Settings.Default.D_F1t6_textBox_sizeX;
            F1t6_textBox_sizeY.Text = Properties.Settings.Default.D_F1t6_textBox_sizeY;
            F1t6_textBox_sizeR.Text = Properties.Settings.Default.D_F1t6_textBox_sizeR;
            F1t6_textBox_Z0.Text = Properties.Settings.Default.D_F1t6_textBox_Z0;
            F1t6_textBox_Z1.Text = Properties.Settings.Default.D_F1t6_textBox_Z1;
            F1t6_textBox_Z2.Text = Properties.Settings.Default.D_F1t6_textBox_Z2;
            F1t6_textBox_Z3.Text = Properties.Settings.Default.D_F1t6_textBox_Z3;
            F1t6_textBox_GX.Text = Properties.Settings.Default.D_F1t6_textBox_GX;
            F1t6_textBox_GY.Text = Properties.Settings.Default.D_F1t6_textBox_GY;
            F1t6_textBox_S.Text = Properties.Settings.Default.D_F1t6_textBox_S;
            F1t6_textBox_FZ.Text = Properties.Settings.Default.D_F1t6_textBox_FZ;
            F1t6_textBox_F1.Text = Properties.Settings.Default.D_F1t6_textBox_F1;
            F1t6_textBox_F2.Text = Properties.Settings.Default.D_F1t6_textBox_F2;
            F1t6_textBox_F3.Text = Properties.Settings.Default.D_F1t6_textBox_F3;
            F1t6_checkBox_CCW.Checked = Properties.Settings.Default.D_F1t6_checkBox_CCW;
            F1t6_checkBox_SubMain.Checked = Properties.Settings.Default.D_F1t6_checkBox_SubMain;
            F1t6_checkBox_ABS.Checked = Properties.Settings.Default.D_F1t6_checkBox_ABS;
            F1t6checkBoxCool.Checked = Properties.Settings.Default.D_F1t6checkBoxCool;
            F1t6ToolNum.Text = Properties.Settings.Default.D_F1t6ToolNum;
            F1t6ToolHNum.Text = Properties.Settings.Default.D_F1t6ToolHNum;
            F1t6_checkBox_FANUC.Checked = Properties.Settings.Default.D_F1t6_checkBox_FANUC;
            F1t6comboBoxGenten.Text = Properties.Settings.Default.D_F1t6comboBoxGenten;
            F1t6_checkBox_G90Z.Checked = Properties.Settings.Default.D_F1t6_checkBox_G90Z;

            // Serial-port options restored as combo text: port, speed, data bits, parity, stop
            // bits and two further combos. The PNC25_30 block below keeps its own separate port
            // settings.
            f17comboBox_Port.Text = Properties.Settings.Default.D_f17comboBox_Port;
            f17comboBox_Speed.Text = Properties.Settings.Default.D_f17comboBox_Speed;
            f17comboBox_Panch.Text = Properties.Settings.Default.D_f17comboBox_Panch;
            f17comboBox_DataBit.Text = Properties.Settings.Default.D_f17comboBox_DataBit;
            f17comboBox_Pality.Text = Properties.Settings.Default.D_f17comboBox_Pality;
            f17comboBox_StopBit.Text = Properties.Settings.Default.D_f17comboBox_StopBit;
            f17comboBox_Parsent.Text = Properties.Settings.Default.D_f17comboBox_Parsent;
            checkBoxFirst147.Checked = Properties.Settings.Default.D_checkBoxFirst147;

            F17comboBox_Port_PNC25_30.Text = Properties.Settings.Default.D_F17comboBox_Port_PNC25_30;
            F17comboBox_Speed_PNC25_30.Text = Properties.Settings.Default.D_F17comboBox_Speed_PNC25_30;
            F17comboBox_DataBit_PNC25_30.Text = Properties.Settings.Default.D_F17comboBox_DataBit_PNC25_30;
            F17comboBox_Pality_PNC25_30.Text = Properties.Settings.Default.D_F17comboBox_Pality_PNC25_30;
            F17comboBox_StopBit_PNC25_30.Text = Properties.Settings.Default.D_F17comboBox_StopBit_PNC25_30;

            F17checkBoxPNC25_30.Checked = Properties.Settings.Default.D_F17checkBoxPNC25_30;
            F17checkBoxPNC_Clear.Checked = Properties.Settings.Default.D_F17checkBoxPNC_Clear;
            F17checkBoxPNC_singleblock.Checked = Properties.Settings.Default.D_F17checkBoxPNC_singleblock;
            F17checkBoxPNC_Input1.Checked = Properties.Settings.Default.D_F17checkBoxPNC_Input1;

            // Assigning ScrollBar.Value throws ArgumentOutOfRangeException when the saved number
            // lies outside the bar's Minimum..Maximum range. Any change to those limits has to
            // stay compatible with values already saved.
            F17hScrollBar_F0max.Value = Properties.Settings.Default.D_F17hScrollBar_F0max;
            F17hScrollBar_Fmax.Value = Properties.Settings.Default.D_F17hScrollBar_Fmax;
            F17checkBoxPNC_EndStop.Checked = Properties.Settings.Default.D_F17checkBoxPNC_EndStop;
            F17textBox_FarstStep.Text = Properties.Settings.Default.D_F17textBox_FarstStep;

            textBoxOffset2.Text = Properties.Settings.Default.D_textBoxOffset2;
            F17textBoxGEN.Text = Properties.Settings.Default.D_F17textBoxGEN;

            // F18 group: centre, approach and Z/feed pairs, B coordinates and radius, tool values
            // and numbers, spindle, and the machine-option check boxes and origin combo.
            F18textBox_CX.Text = Properties.Settings.Default.D_F18textBox_CX;
            F18textBox_CY.Text = Properties.Settings.Default.D_F18textBox_CY;
            F18textBox_APD.Text = Properties.Settings.Default.D_F18textBox_APD;
            F18textBoxKZ0.Text = Properties.Settings.Default.D_F18textBoxKZ0;
            F18textBoxKF0.Text = Properties.Settings.Default.D_F18textBoxKF0;
            F18textBoxKZ1.Text = Properties.Settings.Default.D_F18textBoxKZ1;
            F18textBoxKF1.Text = Properties.Settings.Default.D_F18textBoxKF1;
            F18textBoxKF2.Text = Properties.Settings.Default.D_F18textBoxKF2;
            F18textBox_CD.Text = Properties.Settings.Default.D_F18textBox_CD;
            F18textBox_BX.Text = Properties.Settings.Default.D_F18textBox_BX;
            F18textBox_BY.Text = Properties.Settings.Default.D_F18textBox_BY;
            F18textBox_BR.Text = Properties.Settings.Default.D_F18textBox_BR;
            F18textBox_TD.Text = Properties.Settings.Default.D_F18textBox_TD;
            F18textBox_TN.Text = Properties.Settings.Default.D_F18textBox_TN;
            F18ToolNum.Text = Properties.Settings.Default.D_F18ToolNum;
            F18ToolHNum.Text = Properties.Settings.Default.D_F18ToolHNum;
            F18textBox_S.Text = Properties.Settings.Default.D_F18textBox_S;
            F18checkBoxEN.Checked = Properties.Settings.Default.D_F18checkBoxEN;
            F18_checkBox_FANUC.Checked = Properties.Settings.Default.D_F18_checkBox_FANUC;
            F18_checkBox_SubMain.Checked = Properties.Settings.Default.D_F18_checkBox_SubMain;
            F18_checkBox_CCW.Checked = Properties.Settings.Default.D_F18_checkBox_CCW;
            F18checkBoxDH.Checked = Properties.Settings.Default.D_F18checkBoxDH;
            F18checkBoxCool.Checked = Properties.Settings.Default.D_F18checkBoxCool;
            F18comboBoxGenten.Text = Properties.Settings.Default.D_F18comboBoxGenten;
            F18checkBox_ABS.Checked = Properties.Settings.Default.D_F18checkBox_ABS;

            // F19 group: start point, reference Z, area X/Y, finish Z, depth, tool diameter, width
            // rate, the three feeds and the X overrun.
            F19textBox_SX.Text = Properties.Settings.Default.D_F19textBox_SX;
            F19textBox_SY.Text = Properties.Settings.Default.D_F19textBox_SY;
            F19textBox_ReferencePointZ.Text = Properties.Settings.Default.D_F19textBox_ReferencePointZ;
            F19textBox_AreaX.Text = Properties.Settings.Default.D_F19textBox_AreaX;
            F19textBox_AreaY.Text = Properties.Settings.Default.D_F19textBox_AreaY;
            F19textBox_finishZ.Text = Properties.Settings.Default.D_F19textBox_finishZ;
            F19textBox_Depth1.Text = Properties.Settings.Default.D_F19textBox_Depth1;
            F19textBox_ToolDiameter.Text = Properties.Settings.Default.D_F19textBox_ToolDiameter;
            F19textBox_WidthRate.Text = Properties.Settings.Default.D_F19textBox_WidthRate;
            F19textBox_ProcessingFxy.Text = Properties.Settings.Default.D_F19textBox_ProcessingFxy;
            F19textBox_ProcessingFz.Text = Properties.Settings.Default.D_F19textBox_ProcessingFz;
            F19textBox_PositioningF.Text = Properties.Settings.Default.D_F19textBox_PositioningF;
            F19textBox_OverX.Text = Properties.Settings.Default.D_F19textBox_OverX;

            F1t9_checkBox_CCW.Checked = Properties.Settings.Default.D_F1t9_checkBox_CCW;
            F1t9_checkBox_G00.Checked = Properties.Settings.Default.D_F1t9_checkBox_G00;
            F19checkBoxG01.Checked = Properties.Settings.Default.D_F19checkBoxG01;

            // This override runs after checkBox_Z_Layer was restored, so with 2D/3D layers
            // selected the Z-layer option is always forced off and its group hidden, whatever was
            // saved. There is no else branch: when unchecked, the visibility set by the designer
            // stays as it is.
            if (checkBox_2D3D_Layer.Checked) {
                //2D.3Dが選択してたら、一回呼んどく
                groupBox36.Visible = false;   //Z値を書かない　を含むグループボックス
                checkBox_Z_Layer.Checked = false;
                label_2D3D_Layer.Visible = true; //Zを書かない
            }


            // Tab selections are restored after the control values. Each of the six tab controls
            // opens on the page index that was last saved.
            tabControl1.SelectedIndex = Properties.Settings.Default.D_tabControl1;
            tabControl2.SelectedIndex = Properties.Settings.Default.D_tabControl2;
            tabControl3.SelectedIndex = Properties.Settings.Default.D_tabControl3;
            tabControl4.SelectedIndex = Properties.Settings.Default.D_tabControl4;
            tabControl5.SelectedIndex = Properties.Settings.Default.D_tabControl5;
            tabControl6.SelectedIndex = Properties.Settings.Default.D_tabControl6;

            // The label's text and colour follow the restored Inverse option. When it is checked,
            // the label shows the same caption with its characters in reverse order, in red.
            // Otherwise it shows the normal caption in blue.
            if (checkBoxInverse.Checked) {
                label_getglyph.Text = "字文のhpylgteg";
                label_getglyph.ForeColor = Color.FromArgb(255, 0, 0); //赤
            } else {
                label_getglyph.Text = "getglyphの文字";
                label_getglyph.ForeColor = Color.FromArgb(0, 0, 255); //青
            }
            #endregion          
            // tabControl1_set is called last, so it runs with every control value, tab index and
            // visibility above already restored.
            tabControl1_set();           
        }

    }
}
