/*
 * Turns a macro-style NC program into plain NC text. The left box holds the source, and
 * MacroAnalysis walks it line by line, evaluating variable assignments, IF and GOTO jumps, and
 * CALL and RTS subprograms. NcData_mnemonic and, optionally, CommentCut then post-process the
 * result, which is shown in the right box. Every expression goes through one shared pipeline:
 * getLAToken fills LAData from NC_oneLineText, NPolish turns LAData into the postfix array Polish,
 * and RP or RPEX evaluate Polish against the symbol table STab. Because these fields are shared, a
 * nested evaluation must save and restore LAData, numLA and NC_oneLineText around itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;

namespace NCx2
{
    public partial class Form8 : Form
    {

        #region グローバル変数
        //フォーム4のインスタンス生成
        Form4 form4 = null;

        /// <summary>
        /// Stop flag for MacroAnalysis: its outer loop runs only while this is false. M2 or M30,
        /// the error paths that end conversion and several tokenizer helpers set it. The inner
        /// do-while never tests it, so the rest of the current line may still be processed after it
        /// is set.
        /// </summary>
        public bool M2M30endCheck = false;
        /// <summary>
        /// True only while the arguments of a first CALL are being evaluated. It is set before the
        /// argument block and cleared right after it. While it is true, RP resolves right-hand
        /// names from STabDammy, the caller's table, and copies each entry it finds into STab so
        /// the subprogram keeps it.
        /// </summary>
        public bool CALL_Farst = false;  //  CALLの2重呼出時にフラグで判別しない方法（CALL-RTSが２重で１回だけ使用されたとき）

        /// <summary>
        /// Copy of the main form's converted text, taken when this form is built. The No answer in
        /// Form8_FormClosing writes it back unchanged. F8buttonReRead_Click does not refresh it.
        /// </summary>
        public string F1richTextBox2Pre;

        // マクロ置換え用文字列スタック
        public struct nameSetE
        {
            /// <summary>
            /// Symbol-table and evaluation-stack entry. On Stack the name doubles as a marker: "値"
            /// is a computed or literal value held in value, "EMPTY" is the empty constant and
            /// "NC命令" is an NC word. Any other name is a variable still to be looked up. EMPTY true
            /// marks a variable with no value, which is different from a defined 0.
            /// </summary>
            public string name;
            public float value;
            public bool EMPTY;

            public nameSetE(string n, float v, bool e)
            {
                name = n;
                value = v;
                EMPTY = e;
            }
        }
        /// <summary>
        /// Current variable table. The first numStab entries are live and are searched by name from
        /// index 0, so the first match wins. MacroAnalysis clears it at the start of each run, a
        /// first CALL replaces it with a filtered copy, and RTS restores it. Its capacity is fixed
        /// at 100 entries.
        /// </summary>
        public nameSetE[] STab = new nameSetE[100];
        /// <summary>
        /// Scratch copy of STab. A first CALL fills it with the caller's variables while the
        /// arguments are evaluated. Every RTS fills it with the subprogram's variables so they can
        /// be merged back. numStabDammy gives its live length.
        /// </summary>
        public nameSetE[] STabDammy = new nameSetE[100];

        //CALL-RTS　用変数メモリ  ネスト最下層から
        public nameSetE[] STabNest0 = new nameSetE[100];
        /// <summary>
        /// Together with STabNest0, these hold one saved caller table per CALL depth. After
        /// qDamCheck is raised, depth 1 saves into STabNest0, depth 2 into STabNest1 and so on, and
        /// depths 8 and 9 both use STabNest7. RTS reads them back using the lowered depth, so a
        /// return to depth 0 restores from STabNest0.
        /// </summary>
        public nameSetE[] STabNest1 = new nameSetE[100];
        public nameSetE[] STabNest2 = new nameSetE[100];
        public nameSetE[] STabNest3 = new nameSetE[100];
        public nameSetE[] STabNest4 = new nameSetE[100];
        public nameSetE[] STabNest5 = new nameSetE[100];
        public nameSetE[] STabNest6 = new nameSetE[100];
        public nameSetE[] STabNest7 = new nameSetE[100];

        /// <summary>
        /// Number of live entries in STab; a new variable is appended at this index.
        /// </summary>
        public int numStab = 0;
        public int numStabDammy = 0;

        //CALL-RTS　用変数メモリ  ネスト最下層から
        public int numStabNest0 = 0;
        /// <summary>
        /// Live lengths of STabNest0 to STabNest7, saved and restored together with the arrays.
        /// </summary>
        public int numStabNest1 = 0;
        public int numStabNest2 = 0;
        public int numStabNest3 = 0;
        public int numStabNest4 = 0;
        public int numStabNest5 = 0;
        public int numStabNest6 = 0;
        public int numStabNest7 = 0;

        // マクロ RPN用文字列格納用　
        public struct token
        {
            /// <summary>
            /// Kind is "OPE" (an operator or bracket), "NUM" (a literal), "NC" (an NC word,
            /// sequence name or keyword), or one of the variable kinds "VCn", "VAR" and "Pxxx". str
            /// holds the token text; for VC[...] it holds the name with its computed index.
            /// </summary>
            public string Kind;
            public string str;
            public token(string a, string s)
            {
                Kind = a;
                str = s;
            }

        }

        // ATAN2 / MOD 用の2値
        private struct VFuncXY
        {
            /// <summary>
            /// The two results of CalValue2: X comes from the part before the comma and Y from the
            /// part after it.
            /// </summary>
            public float X;
            public float Y;
            public VFuncXY(float x, float y)
            {
                X = x;
                Y = y;
            }
        }

        // マクロ RPN演算式 格納用
        public token[] Polish = new token[100];
        /// <summary>
        /// Number of tokens NPolish has written into Polish.
        /// </summary>
        public int numPolish = 0;

        // マクロ RPN演算時用スタック
        public nameSetE[] Stack = new nameSetE[100];
        /// <summary>
        /// Shared top index for both StackOpe (used by NPolish) and Stack (used by RP and RPEX).
        /// NPolish and RP reset it to 0. RPEX does not, so it relies on NPolish having popped every
        /// operator and left it at 0.
        /// </summary>
        public int stackP = 0;

        // マクロ RPN演算オペレータ用スタック
        public struct opeSet
        {
            /// <summary>
            /// Operator on StackOpe with its precedence in value: "[" is 0, "=" is 10, "+" and "-"
            /// are 20, "*" and "/" are 30, and the unary "$+" and "$-" are 200.
            /// </summary>
            public string name;
            public int value;
            public opeSet(string n, int v)
            {
                name = n;
                value = v;
            }
        }
        /// <summary>
        /// Operator stack for NPolish; stackP is its depth.
        /// </summary>
        public opeSet[] StackOpe = new opeSet[100];

        // マクロ 分析行の退避用
        public string NC_oneLineText = "";

        // マクロ 除外文字
        public string Delmiter = "[]+*/=";

        // マクロ 1文字判定用
        public string Number = "0123456789.";

        // マクロ アドレス判定用
        public string Address = "ABCDEFGHIJKLMNOPRSTUVWXYZ";

        // ローカル判定配列
        public token[] LAData = new token[100];

        // ローカル配列退避用
        public token[] LADataDammy = new token[100];
        /// <summary>
        /// Index of the last token stored in LAData, so the token count is numLA + 1. Tokenizing
        /// loops start it at -1 or 0 and raise it before each store.
        /// </summary>
        public int numLA = 0;

        // 変換後の1行の組み立て用
        public string TokenNCtext = "";

        // EMPTY 判定結果
        public bool EmptyCheck = false;

        // 外部用判定配列
        public string[] ReservedKeyword = { "AND", "AG", "ARC", "BHC", "CALL", "CLEAR", 
        "COPY", "COPYE", "DA", "DB", "DC", "DEF", "DELETE", "DGRDX", "DGRDY", "DIN", 
        "DRAW", "EIN", "EQ", "EOR", "FA", "FB", "FC", "FMILF", "FMILR", "GE", "GOTO", 
        "GRCI", "GRCV", "GRDX", "GRDY", "GRER", "GROF", "GRON", "GRSK", "GRST", "GT", "HA", 
        "HB", "HC", "IF", "LAA", "LE", "LPRINT", "LT", "MITCAN", "MODIN", "MODOUT", "MSG", 
        "NE", "NOT", "OR", "PCIR", "PMIL", "PMILR", "PRINT", "RCIRI", "RCIRO", "RMILI", "RMILO", 
        "RH", "RP", "RQNFL", "RS", "RSQCO", "RSQRI", "RSQRO", "RSTRT", "RT", "RTMCR", "RTMDT", "RTI", 
        "RTS", "SAVE", "SPRINT", "SQRX", "SQRY", "TLCO", "TLFR", "TLFOFF", "TLFON", "TLOK", "TN", "SB" };

        /// <summary>
        /// Set by the double-click handlers just before Close, so Form8_FormClosing skips both its
        /// prompt and its settings write for that close.
        /// </summary>
        private bool CloseCheck = false;   // 2重に閉じることない用の変数

        // トークン取得時の数値判定用
        public bool NumCheck_getLAToken = false;

        #endregion

        /// <summary>
        /// Fills the left box from the main form's source text and keeps the main form's converted
        /// text for a possible restore. Bare "\n" breaks become "\r\n", because a multiline TextBox
        /// only breaks a line at "\r\n". Conversion itself runs in Form8_Load.
        /// </summary>
        public Form8()
        {
            InitializeComponent();

            F8TextBoxBefore.Text = WindowsFormsApplication1.Form1.Form1Instance.F1richTextBox1;
            F1richTextBox2Pre = WindowsFormsApplication1.Form1.Form1Instance.F1richTextBox2;
            F8TextBoxBefore.Text = F8TextBoxBefore.Text.Replace("\n", "\r\n");
        }

        #region フォーム処理関連
        /// <summary>
        /// フォームロード時処理
        /// </summary>
        private void Form8_Load(object sender, EventArgs e)
        {
            // Restores the four D fields and the comment option stored by Form8_FormClosing, then
            // converts the text the constructor loaded.
            F8textBoxD1.Text = NCx2.Properties.Settings.Default.D_F8textBoxD1;
            F8textBoxD2.Text = NCx2.Properties.Settings.Default.D_F8textBoxD2;
            F8textBoxD3.Text = NCx2.Properties.Settings.Default.D_F8textBoxD3;
            F8textBoxD4.Text = NCx2.Properties.Settings.Default.D_F8textBoxD4;
            F8checkBoxComment.Checked = NCx2.Properties.Settings.Default.D_F8checkBoxComment;

            try
            {
                // An empty source skips conversion entirely and leaves the right box blank.
                if (F8TextBoxBefore.Text != "")
                {
                    // Text that contains SECTION, HEADER or ENTITIES anywhere is refused with a
                    // message, and the right box keeps what it had.
                    if (Regex.Match(F8TextBoxBefore.Text, @"(SECTION|HEADER|ENTITIES)").Success)
                    {
                        MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                        return;
                    }

                    // The order matters. MacroAnalysis reads the left box and uses the right box
                    // as its work area. NcData_mnemonic rewrites that result. CommentCut reads the
                    // right box itself, so it must run after both assignments. Any exception is
                    // swallowed and leaves whatever the right box last held.
                    F8TextBoxAfter.Text = MacroAnalysis();
                    F8TextBoxAfter.Text = NcData_mnemonic(F8TextBoxAfter.Text);

                    // コメント（）の削除 
                    if (!F8checkBoxComment.Checked) F8TextBoxAfter.Text = CommentCut();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// F8変換ボタンクリック時処理
        /// </summary>
        private void F8buttonOtoF_Click(object sender, EventArgs e)
        {
            // Runs the same conversion as on load, on demand. The only difference is that an empty
            // left box is not skipped first.
            try
            {
                if (Regex.Match(F8TextBoxBefore.Text, @"(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }


                F8TextBoxAfter.Text = MacroAnalysis();
                F8TextBoxAfter.Text = NcData_mnemonic(F8TextBoxAfter.Text);

                // コメント（）の削除 
                if (!F8checkBoxComment.Checked) F8TextBoxAfter.Text = CommentCut();
            }
            catch
            {
            }
        }

        /// <summary>
        /// アドレスの文字列長すごし時に対応するオリジナルMid
        /// </summary>
        private string Mid_A(string stTarget, int iStart, int iLength)
        {
            // Substring that returns "" instead of throwing when iStart is at or past the end, and
            // that shortens the length to fit the text. For example, Mid_A("1.50", 3, 5) gives "0"
            // and Mid_A("1.50", 4, 1) gives "".
            if (iStart < stTarget.Length)
            {
                // 〜から文字数分指定したとき
                if (iStart + iLength < stTarget.Length)
                {
                    return stTarget.Substring(iStart, iLength);
                }
                else
                {
                    return stTarget.Substring(iStart);     // 開始位置から末尾なので、文字数指定不要 
                }
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion

        #region 設計用メソッド

        /// <summary>
        /// mnemonic(記号)用　数値確認
        /// </summary>
        private string numerical_check(int count_i, string numerical)
        {
            // Formats a computed coordinate. Values within 0.0001 of zero become "0"; others are
            // rounded to three decimals and trailing zeros are dropped. With count_i 1 a whole
            // number keeps its point: 3 becomes "3.", 12.5 stays "12.5", 1.230 becomes "1.23" and
            // 1.2346 becomes "1.235". Both calls in MacroAnalysis pass 1.
            if (Math.Abs(float.Parse(numerical)) <= 0.0001)
            {
                return numerical = "0";
            }
            else
            {
                int decimal_point = 0;
                // From here numerical always has exactly three decimals, so the tests below look
                // at digit positions after decimal_point: first the third decimal, then all three,
                // then the last two.
                numerical = string.Format("{0:f3}", float.Parse(numerical));
                decimal_point = numerical.IndexOf('.', 0);
                if (Mid_A(numerical, decimal_point + 3, 1) != "0")
                {
                    return numerical;
                }
                else
                {
                    // All three decimals are zero, as in "-4.000": the value is printed without
                    // decimals, and count_i 1 adds the point back to give "-4.".
                    if (Mid_A(numerical, decimal_point + 1, 3) == "000")
                    {
                        if (count_i == 1) numerical = string.Format("{0:f0}", float.Parse(numerical)) + ".";
                        else numerical = string.Format("{0:f0}", float.Parse(numerical));
                    }
                    else if (Mid_A(numerical, decimal_point + 2, 2) == "00")
                    {
                        // Only the first decimal remains, e.g. "2.500" becomes "2.5".
                        numerical = string.Format("{0:f1}", float.Parse(numerical));
                    }
                    else if (Mid_A(numerical, decimal_point + 3, 1) == "0")
                    {
                        numerical = string.Format("{0:f2}", float.Parse(numerical));
                    }
                    return numerical;
                }
            }
        }

        /// <summary>
        /// フォーム8 終了時　元データへ反映処理）
        /// </summary>
        private void Form8_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close while CloseCheck is false, such as the title-bar close or a
            // double-click on an empty box. Yes writes the right box, with "\r" removed, back to
            // the main form. No restores the text saved by the constructor. Cancel keeps the form
            // open. The default button is No. The settings below are stored whatever the answer,
            // including Cancel, and also when the right box is empty and no question is asked.
            if (!CloseCheck)
            {
                if (F8TextBoxAfter.Text != "")
                {
                    DialogResult result = System.Windows.Forms.MessageBox.Show(
                        "編集されたデータを元の変換後（右）に反映させますか？",
                        "テキストの反映の有無",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.None,
                        MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.Yes)
                    {
                        // Undoes the constructor's "\n" to "\r\n" change before the text is handed
                        // back.
                        F8TextBoxAfter.Text = F8TextBoxAfter.Text.Replace("\r", "");
                        WindowsFormsApplication1.Form1.Form1Instance.F1richTextBox2 = F8TextBoxAfter.Text;
                    }
                    else if (result == DialogResult.No)
                    {
                        // No throws away this form's edits by restoring the snapshot, which also
                        // undoes an earlier send from F8buttonSend_Click.
                        WindowsFormsApplication1.Form1.Form1Instance.F1richTextBox2 = F1richTextBox2Pre;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Cancel stops the close, but the settings below are still stored.
                        e.Cancel = true;
                    }
                }

                // Form8_Load reads these same keys the next time the form opens.
                NCx2.Properties.Settings.Default.D_F8textBoxD1 = F8textBoxD1.Text;
                NCx2.Properties.Settings.Default.D_F8textBoxD2 = F8textBoxD2.Text;
                NCx2.Properties.Settings.Default.D_F8textBoxD3 = F8textBoxD3.Text;
                NCx2.Properties.Settings.Default.D_F8textBoxD4 = F8textBoxD4.Text;
                NCx2.Properties.Settings.Default.D_F8checkBoxComment = F8checkBoxComment.Checked;
            }
        }

        #endregion

        #region ドラック・ドロップ

        /// <summary>
        /// フォーム8 ドラック・ドロップ時処理）
        /// </summary>
        private void Form8_DragDrop(object sender, DragEventArgs e)
        {
            // ドロップされたファイルの取得
            string filePath = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];

            // Only the first dropped file is used; it replaces the left box and is read with code
            // page 932. The form, both main boxes and the upper memo box all route drops here.
            // Unlike the constructor and F8buttonReRead_Click, this path does not change the line
            // breaks or run the SECTION/HEADER/ENTITIES check.
            F8TextBoxBefore.Clear();

            // 読み込み処理
            StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding(932));
            F8TextBoxBefore.Text = sr.ReadToEnd();
            sr.Close();

            // Cleared before converting; MacroAnalysis then refills the right box as its work
            // area.
            F8TextBoxAfter.Text = "";

            try
            {
                if (F8TextBoxBefore.Text != "")
                {
                    F8TextBoxAfter.Text = MacroAnalysis();
                    F8TextBoxAfter.Text = NcData_mnemonic(F8TextBoxAfter.Text);

                    // コメント（）の削除 
                    if (!F8checkBoxComment.Checked) F8TextBoxAfter.Text = CommentCut();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// フォーム8 ドラック時処理
        /// </summary>
        private void Form8_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, shown as a copy; any other data is refused.
            e.Effect = e.Data.GetData(DataFormats.FileDrop) == null ? DragDropEffects.None : DragDropEffects.Copy;
        }

        #endregion

        #region TEXTボックス　ダブルクリック時処理

        //  直接 Close();  Close()内でバツボタンでのclose時と同じ処理が動きます
        /// <summary>
        /// NC変換後テキストボックスでのダブルクリックの動き
        /// </summary>
        private void F8TextBoxAfter_DoubleClick_1(object sender, EventArgs e)
        {
            // Double-click on the right box closes the form after asking whether to hand its text
            // back. Yes copies it to the main form's converted text. No closes without copying and
            // without restoring the snapshot. Cancel keeps the form open. Both Yes and No set
            // CloseCheck first, so Form8_FormClosing neither asks again nor stores the settings.
            // An empty box closes at once through the normal Form8_FormClosing path.
            if (F8TextBoxAfter.Text != "")
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show(
                    "編集されたデータを元の変換後（右）に反映させますか？",
                    "テキストの反映の有無",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    CloseCheck = true;
                    WindowsFormsApplication1.Form1.Form1Instance.F1richTextBox2 = F8TextBoxAfter.Text.Replace("\r", "");
                    Close();
                }
                else if (result == DialogResult.No)
                {
                    CloseCheck = true;
                    Close();
                }
            }
            else Close();
        }

        /// <summary>
        ///  OPSテキストボックスでのダブルクリックの動き
        /// </summary>
        private void F8TextBoxBefore_DoubleClick(object sender, EventArgs e)
        {
            // Works like the right-box double-click, but Yes replaces the main form's source text.
            // An empty left box closes through Form8_FormClosing, which may still ask about the
            // right box.
            if (F8TextBoxBefore.Text != "")
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show(
                    "編集されたデータを元の変換前（左）に反映させますか？",
                    "テキストの反映の有無",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    CloseCheck = true;
                    WindowsFormsApplication1.Form1.Form1Instance.F1richTextBox1 = F8TextBoxBefore.Text.Replace("\r", "");
                    Close();
                }
                else if (result == DialogResult.No)
                {
                    CloseCheck = true;
                    Close();
                }
            }
            else Close();

        }
        #endregion

        #region 変換後のデータを次のモジュールへ送出ボタン処理
        /// <summary>
        ///  変換後のデータを次のモジュールへ送出ボタンクリック動作
        /// </summary>
        private void F8buttonSend_Click(object sender, EventArgs e)
        {
            // There is nothing to send when the right box is empty.
            if (F8TextBoxAfter.Text == "") return;

            // 変換後データを次モジュールディスプレイ1へ転送、描画する
            WindowsFormsApplication1.Form1.Form1Instance.F1richTextBox2 = F8TextBoxAfter.Text.Replace("\r", "");

            // A Form4 opened earlier by this form is closed first. A shown form that is closed is
            // disposed, so the check below then builds a new Form4 on every send.
            if (form4 != null) form4.Close();

            // Both settings are written before Form4 is created.
            NCx2.Properties.Settings.Default.D_F1TextChoiceNum = 2;
            NCx2.Properties.Settings.Default.D_F4tabControl1 = 0;

            if (form4 == null || form4.IsDisposed)
            {
                form4 = new Form4();
                form4.Show();
            }
            form4.Activate();//最前面に配置

            // The window state follows the D_Form4_SizeMaximum setting.
            if (NCx2.Properties.Settings.Default.D_Form4_SizeMaximum)
            {
                form4.WindowState = FormWindowState.Maximized;
            }
            else
            {
                form4.WindowState = FormWindowState.Normal;
            }
        }

        #endregion

        #region 再読込ボタン処理
        /// <summary>
        /// 再読込処理ボタン
        /// </summary>
        private void F8buttonReRead_Click(object sender, EventArgs e)
        {
            // Reloads the main form's source text, converts "\n" to "\r\n" as the constructor
            // does, and converts again. The snapshot used by the No answer on closing is not
            // refreshed.
            F8TextBoxBefore.Text = WindowsFormsApplication1.Form1.Form1Instance.F1richTextBox1;
            F8TextBoxBefore.Text = F8TextBoxBefore.Text.Replace("\n", "\r\n");

            F8TextBoxAfter.Text = "";

            try
            {
                if (F8TextBoxBefore.Text != "")
                {
                    F8TextBoxAfter.Text = MacroAnalysis();
                    F8TextBoxAfter.Text = NcData_mnemonic(F8TextBoxAfter.Text);

                    // コメント（）の削除 
                    if (!F8checkBoxComment.Checked) F8TextBoxAfter.Text = CommentCut();
                }
            }
            catch
            {
            }
        }

        #endregion

        #region マクロ計算処理1

        /// <summary>
        /// マクロ文の解析そのもの
        /// </summary>
        /// <returns></returns>
        private string MacroAnalysis()
        {
            // Converts the whole left box and returns the output text. A read position countLine
            // runs over the right box's lines, which are first overwritten with the normalized
            // source. Jumps and calls move countLine, and the run stops at M2 or M30, at the end
            // of the text or at the first error. Each executed line yields output, so a loop body
            // taken five times is written five times. Plain lines are copied, macro lines become
            // computed words, IF, CALL and RTS lines become comments, and GOTO lines produce
            // nothing.
            Array.Clear(STab, 0, 100);
            Array.Clear(Polish, 0, 100);
            Array.Clear(StackOpe, 0, 100);
            Array.Clear(Stack, 0, 100);
            // The CALL snapshot arrays and their counts are not reset here; each first CALL
            // overwrites the part it uses.
            numStab = 0;

            int i, j;
            string temp = "";
            bool NumCheck = false;
            string NC_str = "";
            // Label of the previous GOTO or IF jump; jumping to the same label again counts
            // countLoop down.
            string oldNH = "";     // ループチェックのNHコード保存用
            string input_str = "";
            string str = "";
            string remark = "";
            // Loop flag reused by every scanning loop below.
            bool change = true;
            int countLine2;

            // Shared by the GOTO, IF and CALL searches. Each jump to the same target as the
            // previous jump of that kind lowers it, a different target resets it to 10000, and
            // going below 0 stops the run. A loop whose body jumps to a second label in between
            // keeps resetting it.
            int countLoop = 10000;   //無限ループチェッカー

            //IF文　用
            string IF_text = "";
            string IF_Operator = "";
            string IF_FirstAddCode = "";
            string IF_SecondAddCode = "";
            float IF_FirstValue = 0.0F;
            float IF_SecondValue = 0.0F;
            // These flags record whether each IF operand came out as 0 with EmptyCheck set; EQ and
            // NE fall back on them when the values tie.
            bool emptyCheckIF1 = false, emptyCheckIF2 = false;
            bool IF_result = false;
            string tempBlank = "";

            // Scratch indexes for the bracket pre-pass and for splitting multiple assignments.
            int strMax, strPos, strMax2;
            string tempOdata = "", beforOdata = "";

            //CALL-RTS文　用
            int[] stackReturnLine = new int[10];   // RTS 後の戻り行
            int[] stackCALL = new int[10];         // Q による呼出回数
            int[] stackSubStart = new int[10];     // サブプログラム先頭行
            // qDamCheck is the current CALL depth, 0 in the main program, and the three arrays
            // above are indexed by it, so their ten entries cover depths 0 to 9. stackSubStart
            // holds the line one above the subprogram header, where GOTO searches at that depth
            // begin.
            int qDamCheck = 0;
            // Name read after O, without the O, while handling O lines and CALL; it is cleared
            // after use.
            string wkStr = "";     // O番号
            // Previous CALL target; calling the same O name again counts countLoop down.
            string oldOH = "";     // ループチェックのOHコード保存用
            // Digits read after Q in a CALL line.
            string FirstCALL;
            // Result text of the latest RP call: a number, "", "EMPTY" or "Errar".
            string OsetData = "";

            //演算用カッコと区別文字アドレス
            string AdOperator = "ABCEIJKLPRUVWXYZ";    // 数値と演算子式の演算子と付加するアドレス
            // After an assignment such as X=VC1, the last letter of the word decides the format.
            // Letters in AdOperator go through numerical_check. Letters in ABCdif keep only the
            // integer part and may not be negative.
            string ABCdif = "GMHDSTF";                 // 入れ子にするアドレス

            // CALL depth counted separately from qDamCheck: it rises after a header is found and
            // falls at RTS. A nonzero value makes GOTO searches start at the current subprogram
            // and changes the end-of-text message.
            int nestSTAB = 0;
            // PF4数値なし and PF5数値なし become true when the O or N name read from a line starts with a
            // letter. Such names are moved into the output comment instead of staying as words.
            bool PF4数値なし = false;
            bool PF5数値なし = false;

            // Reset on every run, because these fields keep their values between conversions.
            M2M30endCheck = false;
            CALL_Farst = false;

            string sourceText = F8TextBoxBefore.Text;
            // Holds NC words found after an assignment's value; they are appended behind the
            // value.
            string afterNC = "";
            // spaceCount, spacePos, wordStr and wordRest split off the words that come before an
            // assignment.
            int spaceCount = 0;
            int spacePos = 0;
            string wordStr = "";
            string wordRest = "";
            token laToken;

            // Normalizes the source so the one-character tests below work. Full-width brackets,
            // space and equals become ASCII, tabs become spaces, and runs of spaces shrink: six
            // spaces become two after the five-space pass and one after the two-space pass.
            sourceText = sourceText.Replace("（", "(");
            sourceText = sourceText.Replace("）", ")");
            sourceText = sourceText.Replace("　", " ");
            sourceText = sourceText.Replace("\t", " ");
            sourceText = sourceText.Replace("     ", " ");
            sourceText = sourceText.Replace("    ", " ");
            sourceText = sourceText.Replace("   ", " ");
            sourceText = sourceText.Replace("  ", " ");
            sourceText = sourceText.Replace("＝", "=");
            // Spaces around =, +, *, / and inside brackets are removed, so "X = VC1 + 2" becomes
            // "X=VC1+2" and spaces are left only as word separators. For "-" only the space after
            // it goes, so "1 - 2" becomes "1 -2". getLAToken still reads that as a subtraction
            // because an operand was just read.
            sourceText = sourceText.Replace(" =", "=");
            sourceText = sourceText.Replace("= ", "=");
            sourceText = sourceText.Replace(" [", "[");
            sourceText = sourceText.Replace("[ ", "[");
            sourceText = sourceText.Replace(" ]", "]");
            sourceText = sourceText.Replace(" +", "+");
            sourceText = sourceText.Replace(" *", "*");
            sourceText = sourceText.Replace(" /", "/");
            sourceText = sourceText.Replace("+ ", "+");
            sourceText = sourceText.Replace("- ", "-");
            sourceText = sourceText.Replace("* ", "*");
            sourceText = sourceText.Replace("/ ", "/");

            // Splits the keywords FA=, FB= and SB= from a number or point right before them, so
            // that each keyword starts its own word. For example, "X10.FA=5" becomes "X10. FA=5".
            sourceText = sourceText.Replace("1FA=", "1 FA=");
            sourceText = sourceText.Replace("2FA=", "2 FA=");
            sourceText = sourceText.Replace("3FA=", "3 FA=");
            sourceText = sourceText.Replace("4FA=", "4 FA=");
            sourceText = sourceText.Replace("5FA=", "5 FA=");
            sourceText = sourceText.Replace("6FA=", "6 FA=");
            sourceText = sourceText.Replace("7FA=", "7 FA=");
            sourceText = sourceText.Replace("8FA=", "8 FA=");
            sourceText = sourceText.Replace("9FA=", "9 FA=");
            sourceText = sourceText.Replace("0FA=", "0 FA=");
            sourceText = sourceText.Replace(".FA=", ". FA=");
            sourceText = sourceText.Replace("1FB=", "1 FB=");
            sourceText = sourceText.Replace("2FB=", "2 FB=");
            sourceText = sourceText.Replace("3FB=", "3 FB=");
            sourceText = sourceText.Replace("4FB=", "4 FB=");
            sourceText = sourceText.Replace("5FB=", "5 FB=");
            sourceText = sourceText.Replace("6FB=", "6 FB=");
            sourceText = sourceText.Replace("7FB=", "7 FB=");
            sourceText = sourceText.Replace("8FB=", "8 FB=");
            sourceText = sourceText.Replace("9FB=", "9 FB=");
            sourceText = sourceText.Replace("0FB=", "0 FB=");
            sourceText = sourceText.Replace(".FB=", ". FB=");
            sourceText = sourceText.Replace("1SB=", "1 SB=");
            sourceText = sourceText.Replace("2SB=", "2 SB=");
            sourceText = sourceText.Replace("3SB=", "3 SB=");
            sourceText = sourceText.Replace("4SB=", "4 SB=");
            sourceText = sourceText.Replace("5SB=", "5 SB=");
            sourceText = sourceText.Replace("6SB=", "6 SB=");
            sourceText = sourceText.Replace("7SB=", "7 SB=");
            sourceText = sourceText.Replace("8SB=", "8 SB=");
            sourceText = sourceText.Replace("9SB=", "9 SB=");
            sourceText = sourceText.Replace("0SB=", "0 SB=");
            sourceText = sourceText.Replace(".SB=", ". SB=");

            // A final line break is added so that the count below equals the number of lines.
            if (!sourceText.EndsWith("\n")) sourceText += "\n";

            //改行数をカウント
            int strCount = sourceText.Length - sourceText.Replace("\n", "").Length;
            int countLine = 0;

            // From here the right box holds the normalized source, and every line below, including
            // jump and call targets, is read from F8TextBoxAfter.Lines. The box shows the result
            // only when the caller assigns the return value.
            F8TextBoxAfter.Text = sourceText;

            // One pass per executed line. Any exception inside a line reports it and ends the
            // loop. The inner do-while repeats only after RTS, which leaves its text in
            // NC_oneLineText so the return line is read next without countLine being advanced.
            while (M2M30endCheck == false)
            {
                try
                {
                    do
                    {
                        // The line is read fresh from the work area on each pass, so a jump only
                        // has to change countLine.
                        NC_oneLineText = F8TextBoxAfter.Lines[countLine].TrimStart();

                        // 行内空き
                        if (NC_oneLineText == "") { str += "\r\n"; break; }

                        //コメント抽出
                        if (NC_oneLineText.IndexOf("(") > -1)
                        {
                            // Only the first bracketed comment is cut out; it is kept in remark
                            // and re-attached to the output. Later brackets stay in the text.
                            i = NC_oneLineText.IndexOf("(", 0);
                            if (NC_oneLineText.IndexOf(")") > -1) j = NC_oneLineText.IndexOf(")", 0); else j = NC_oneLineText.Length;
                            remark = NC_oneLineText.Substring(i, (j - i) + 1);
                            NC_oneLineText = NC_oneLineText.Replace(remark, "");
                        }
                        else remark = "";

                        // マクロ以外はそのまま
                        if ((NC_oneLineText.IndexOf("=") < 0) && (NC_oneLineText.IndexOf("IF") < 0) && (NC_oneLineText.IndexOf("GOTO") < 0) && (NC_oneLineText.IndexOf("CALL") < 0) && (NC_oneLineText.IndexOf("RTS") < 0) && (NC_oneLineText.IndexOf("+") < 0) && (NC_oneLineText.IndexOf("*") < 0))
                        {
                            // Lines without any macro marker are copied unchanged, apart from the
                            // O/N handling. A line with M2 or M02 (no digit after it) or M30 ends
                            // conversion after being copied.
                            if (Regex.IsMatch(NC_oneLineText, "M0?2(?![0-9])") || (NC_oneLineText.IndexOf("M30") > -1))
                            {
                                // M2 もしくは M30で最後
                                str = str + NC_oneLineText + remark + "\r\n";
                                NC_oneLineText = "";
                                M2M30endCheck = true;
                                break;
                            }
                            else
                            {
                                // Lines with no O and no N anywhere are copied together with their
                                // comment.
                                if ((NC_oneLineText.IndexOf("O") < 0) && (NC_oneLineText.IndexOf("N") < 0))
                                {
                                    str = str + NC_oneLineText + remark + "\r\n";
                                }
                                else
                                {   // O番号 / N番号 表し方変更対応
                                    // Reads O and N names at the start of the line, one after the
                                    // other in either order: up to four characters after O and up
                                    // to five after N. Letters are accepted only before the first
                                    // digit or point. For "O1234 G00", wkStr becomes "1234" and
                                    // the output line is "O1234 G00".
                                    change = true;
                                    while (change)
                                    {
                                        if (NC_oneLineText.Substring(0, 1) == "O")
                                        {
                                            NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);

                                            for (i = 0; i < 4; i++)
                                            {
                                                temp = NC_oneLineText.Substring(0, 1);

                                                // NumCheck stops letters once a digit has been read,
                                                // so "O12AB" yields only "12", and "AB" stays in the
                                                // line text.
                                                if ((temp != " ") && (Address.IndexOf(temp) > -1) && (!NumCheck))
                                                {
                                                    wkStr += temp;
                                                    PF4数値なし = true;
                                                }
                                                else if ((temp != " ") && (Number.IndexOf(temp) > -1))
                                                {
                                                    wkStr += temp;
                                                    NumCheck = true;
                                                }
                                                else
                                                {
                                                    break;
                                                }

                                                NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                                if (NC_oneLineText == "")
                                                {
                                                    break;
                                                }
                                            }
                                            NumCheck = false;
                                            // Another pass runs only if an N remains somewhere in
                                            // the rest of the line, and that pass reads it only if
                                            // it is the first character.
                                            if (NC_oneLineText.IndexOf("N") < 0) change = false;
                                        }
                                        else if (NC_oneLineText.Substring(0, 1) == "N")
                                        {
                                            NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);

                                            for (i = 0; i < 5; i++)
                                            {
                                                temp = NC_oneLineText.Substring(0, 1);

                                                if ((temp != " ") && (Address.IndexOf(temp) > -1) && (!NumCheck))
                                                {
                                                    NC_str += temp;
                                                    PF5数値なし = true;
                                                }
                                                else if ((temp != " ") && (Number.IndexOf(temp) > -1))
                                                {
                                                    NC_str += temp;
                                                    NumCheck = true;
                                                }
                                                else
                                                {
                                                    break;
                                                }

                                                NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                                if (NC_oneLineText == "")
                                                {
                                                    break;
                                                }
                                            }
                                            NumCheck = false;
                                            if (NC_oneLineText.IndexOf("O") < 0) change = false;
                                        }
                                        else if (NC_oneLineText == "") NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                        else change = false;
                                    }

                                    // The prefixes are added back only to names that were read.
                                    if (wkStr != "") wkStr = "O" + wkStr;
                                    if (NC_str != "") NC_str = "N" + NC_str;

                                    // A name that starts with a letter moves into the comment with
                                    // "--": "OSUB1 (MAIN)" becomes " (OSUB1--MAIN)". remark keeps
                                    // its closing bracket, so only "(" is removed before the
                                    // comment is rebuilt.
                                    if (remark != "")
                                    {
                                        remark = remark.Replace("(", "");
                                        if (!PF4数値なし && !PF5数値なし) str = str + wkStr + NC_str + NC_oneLineText + "(" + remark + "\r\n";
                                        else if (PF4数値なし && !PF5数値なし) str = str + NC_str + NC_oneLineText + "(" + wkStr + "--" + remark + "\r\n";
                                        else if (!PF4数値なし && PF5数値なし) str = str + wkStr + NC_oneLineText + "(" + NC_str + "--" + remark + "\r\n";
                                        else str = str + NC_oneLineText + "(" + wkStr + NC_str + "--" + remark + "\r\n";
                                    }
                                    else
                                    {
                                        // Without a comment, a letter-led name gets brackets of
                                        // its own, so a line holding only "OSUB1" becomes
                                        // "(OSUB1)".
                                        if (!PF4数値なし && !PF5数値なし) str = str + wkStr + NC_str + NC_oneLineText + "\r\n";
                                        else if (PF4数値なし && !PF5数値なし) str = str + NC_str + NC_oneLineText + "(" + wkStr + ")\r\n";
                                        else if (!PF4数値なし && PF5数値なし) str = str + wkStr + NC_oneLineText + "(" + NC_str + ")\r\n";
                                        else str = str + NC_oneLineText + "(" + wkStr + NC_str + ")\r\n";
                                    }
                                }
                            }

                            // Resets per-line state, since these locals live across all lines.
                            NC_str = "";
                            wkStr = "";
                            PF4数値なし = false;
                            PF5数値なし = false;
                            remark = "";
                            NC_oneLineText = "";
                        }
                        else if ((NC_oneLineText.IndexOf("GOTO") > -1) && (NC_oneLineText.IndexOf("IF") < 0))
                        {
                            // Reads the target label. One character is dropped before each test,
                            // so for "GOTO N10" the scan reaches "N10" and NC_str becomes "10". A
                            // leading N on the line itself is skipped the same way.
                            change = true;
                            while (change)
                            {
                                if (NC_oneLineText == "") change = false;
                                else
                                {
                                    NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                    if (NC_oneLineText.Substring(0, 1) == "N")
                                    {
                                        NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                        for (i = 0; i < 5; i++)
                                        {
                                            temp = NC_oneLineText.Substring(0, 1);

                                            if ((temp != " ") && (Address.IndexOf(temp) > -1) && (!NumCheck))
                                            {
                                                NC_str += temp;
                                            }
                                            else if ((temp != " ") && (Number.IndexOf(temp) > -1))
                                            {
                                                NC_str += temp;
                                                NumCheck = true;
                                            }
                                            else
                                            {
                                                break;
                                            }

                                            NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);

                                            if (NC_oneLineText == "")
                                            {
                                                break;
                                            }
                                        }
                                        NumCheck = false;
                                        change = false;
                                    }
                                }
                            }

                            // Text left after the label is only reported; the jump still goes to
                            // the label that was read.
                            if (NC_oneLineText != "")
                            {
                                MessageBox.Show((countLine + 1).ToString() + "行目の N" + NC_str + NC_oneLineText + " の 末尾 " + NC_oneLineText + " ?\n    シーケンス名が 解釈できませんでした <(_ _)>");
                            }

                            //GOTO先を探すが GOTO元を発見したらそれ以降は探しません
                            countLine2 = countLine;
                            // Targets are searched from the top of the text in the main program,
                            // or from just above the current subprogram's header inside a CALL.
                            // The GOTO line and every line containing GOTO are skipped. The first
                            // other line that contains "N" followed by the label is the target.
                            if (nestSTAB == 0) countLine = 0;
                            else countLine = stackSubStart[qDamCheck];

                            change = true;
                            while (change)
                            {
                                if (countLine2 == countLine)
                                {
                                    countLine++;
                                }

                                NC_oneLineText = F8TextBoxAfter.Lines[countLine].TrimStart();
                                if (NC_oneLineText.IndexOf("(") > -1)
                                {
                                    i = NC_oneLineText.IndexOf('(', 0);
                                    if (NC_oneLineText.IndexOf(")") > -1) j = NC_oneLineText.IndexOf(')', 0); else j = NC_oneLineText.Length;
                                    remark = NC_oneLineText.Substring(i, (j - i) + 1);
                                    NC_oneLineText = NC_oneLineText.Replace(remark, "");
                                }
                                else remark = "";

                                if (NC_oneLineText.IndexOf("GOTO") > -1)
                                {
                                    countLine++;
                                }
                                else if (NC_oneLineText.IndexOf("N" + NC_str) > -1)
                                {
                                    countLine--;                 // 1行先へ行くように
                                    change = false;
                                    // Clearing the text ends the inner do-while, and the outer
                                    // countLine++ then lands on the label line itself, which is
                                    // processed next like any other line.
                                    NC_oneLineText = "";

                                    // Each jump to the same label as the last one counts down.
                                    // After 10001 repeated jumps in a row the run stops and
                                    // returns what has been built.
                                    if (NC_str == oldNH)
                                    {
                                        countLoop--;

                                        if (countLoop < 0)
                                        {
                                            MessageBox.Show("停止\n10000以上\nループしてます。");
                                            M2M30endCheck = true;
                                            return str;
                                        }
                                    }
                                    else
                                    {
                                        countLoop = 10000;
                                    }

                                }
                                else
                                {
                                    countLine++;
                                }
                            }
                            // Remembered so the next jump can tell whether it repeats this label.
                            oldNH = NC_str;                              // ループチェック保存
                            NC_str = "";
                        }
                        else if (NC_oneLineText.IndexOf("IF") > -1)
                        {
                            //表示用退避
                            TokenNCtext = NC_oneLineText;

                            //”[]”の中を切り抜く
                            if (NC_oneLineText.IndexOf("[") > -1)
                            {
                                // IF expects the form "IF[a OP b]Nlabel". The bracket part goes to
                                // IF_text and the text after "]" is kept for the label. After
                                // normalization, "IF [VC1 LT 10] N20" has become "IF[VC1 LT 10]
                                // N20".
                                i = NC_oneLineText.IndexOf('[', 0);
                                if (NC_oneLineText.IndexOf(']') > -1)
                                {
                                    j = NC_oneLineText.IndexOf(']', 0);
                                    IF_text = NC_oneLineText.Substring(i, (j - i) + 1);
                                    NC_oneLineText = NC_oneLineText.Substring(j + 1, NC_oneLineText.Length - j - 1);
                                }
                                else IF_text = "";
                            }
                            else IF_text = "";

                            //「[値1 EQ 値2]」の構成をチェックして切り抜く
                            if (IF_text != "")
                            {
                                // Operands and operator are separated by single spaces inside the
                                // brackets, so "[VC1 LT 10]" gives VC1, LT and 10. Without both
                                // spaces IF_text is cleared and the line is rejected.
                                i = IF_text.IndexOf('[', 0);
                                if (IF_text.IndexOf(' ') > -1)
                                {
                                    j = IF_text.IndexOf(' ', 0);
                                    IF_FirstAddCode = IF_text.Substring(i + 1, j - i - 1);
                                    IF_text = IF_text.Substring(j + 1, IF_text.Length - j - 1);
                                    if (IF_text.IndexOf(' ') > -1)
                                    {
                                        IF_Operator = IF_text.Substring(0, IF_text.IndexOf(' ', 0));
                                        IF_SecondAddCode = IF_text.Substring(IF_text.IndexOf(' ', 0) + 1, IF_text.IndexOf(']', 0) - IF_text.IndexOf(' ', 0) - 1);
                                    }
                                    else IF_text = "";
                                }
                                else IF_text = "";
                            }

                            if (IF_text == "")
                            {
                                //IF文がうまい事一致しない場合
                                M2M30endCheck = true;
                                // A malformed IF ends the run and returns the output built so far.
                                MessageBox.Show(countLine.ToString() + " 行目の\n IF 文が成立しません");
                                return str;
                            }

                            // IF_text now holds the text after "]" for the jump, and the first
                            // operand becomes the tokenizer input.
                            IF_text = NC_oneLineText;
                            NC_oneLineText = IF_FirstAddCode;
                            // Each operand is tokenized and evaluated with RPEX. A lone variable
                            // that is undefined or the EMPTY constant gives 0 with EmptyCheck set,
                            // and each test sets the emptiness flags used by EQ and NE from it.
                            if (IF_FirstAddCode.IndexOf("=") < 0)
                            {
                                // Tokens are stored from LAData[0], and the count passed on is
                                // numLA + 1.
                                NumCheck_getLAToken = false;
                                Array.Clear(LAData, 0, 100);
                                numLA = -1;
                                do
                                {
                                    numLA++;
                                    LAData[numLA] = getLAToken();
                                }
                                while (NC_oneLineText != "" && NC_oneLineText != " ");

                                NPolish(numLA + 1);
                                IF_FirstValue = RPEX(numLA + 1);
                                // The operand counts as empty only when its value is 0 and RPEX
                                // reported EmptyCheck, which it does just for a lone empty or
                                // undefined variable.
                                emptyCheckIF1 = IF_FirstValue == 0.0F && EmptyCheck;
                            }

                            NC_oneLineText = IF_SecondAddCode;
                            if (IF_FirstAddCode.IndexOf("=") < 0)
                            {
                                NumCheck_getLAToken = false;
                                Array.Clear(LAData, 0, 100);
                                numLA = -1;
                                do
                                {
                                    numLA++;
                                    LAData[numLA] = getLAToken();
                                }
                                while (NC_oneLineText != "" && NC_oneLineText != " ");

                                NPolish(numLA + 1);
                                IF_SecondValue = RPEX(numLA + 1);
                                emptyCheckIF2 = IF_SecondValue == 0.0F && EmptyCheck;
                            }

                            // EQ with both values 0 compares emptiness instead. An undefined VC1
                            // against EMPTY is true, but VC1 set by VC1=0 against EMPTY is false,
                            // because that assignment stores EMPTY false. NE is true for different
                            // values, or for equal values with different emptiness. LT, LE, GT and
                            // GE compare values only, with EMPTY counting as 0.
                            switch (IF_Operator)
                            {
                                case "EQ":
                                    if ((IF_FirstValue == 0 && IF_SecondValue == 0) != true)
                                    {
                                        if (IF_FirstValue == IF_SecondValue) IF_result = true;
                                    }
                                    else { if (emptyCheckIF1 == emptyCheckIF2) IF_result = true; }
                                    break;

                                case "NE":
                                    if (IF_FirstValue != IF_SecondValue) IF_result = true;
                                    else { if (emptyCheckIF1 != emptyCheckIF2) IF_result = true; }
                                    break;

                                case "LT":
                                    if (IF_FirstValue < IF_SecondValue) IF_result = true;
                                    break;

                                case "LE":
                                    if (IF_FirstValue <= IF_SecondValue) IF_result = true;
                                    break;

                                case "GT":
                                    if (IF_FirstValue > IF_SecondValue) IF_result = true;
                                    break;

                                case "GE":
                                    if (IF_FirstValue >= IF_SecondValue) IF_result = true;
                                    break;

                                default:
                                    //IF文がうまい事一致しない場合
                                    M2M30endCheck = true;
                                    MessageBox.Show(countLine.ToString() + " 行目の\n IF 文が成立しません");
                                    return str;
                            }

                            // When the test is true the label after "]" is read. Unlike the GOTO
                            // scan, the first character is tested before any is dropped, so " N20"
                            // gives "20".
                            if (IF_result)
                            {
                                NC_oneLineText = IF_text;
                                change = true;
                                while (change)
                                {
                                    if (NC_oneLineText == "") change = false;
                                    else
                                    {
                                        if (NC_oneLineText.Substring(0, 1) == "N")
                                        {
                                            NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                            for (i = 0; i < 5; i++)
                                            {
                                                temp = NC_oneLineText.Substring(0, 1);

                                                if ((temp != " ") && (Address.IndexOf(temp) > -1) && (!NumCheck))
                                                {
                                                    NC_str += temp;
                                                }
                                                else if ((temp != " ") && (Number.IndexOf(temp) > -1))
                                                {
                                                    NC_str += temp;
                                                    NumCheck = true;
                                                }
                                                else
                                                {
                                                    break;
                                                }

                                                NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);

                                                if (NC_oneLineText == "")
                                                {
                                                    break;
                                                }
                                            }
                                            NumCheck = false;
                                            change = false;
                                        }
                                        if (change) NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                    }
                                }

                                //GOTO先を探すが GOTO元を発見したらそれ以降は探しません
                                countLine2 = countLine;
                                // Uses the same target search as GOTO, with the same starting
                                // line, skipped lines and loop counter.
                                if (nestSTAB == 0) countLine = 0;
                                else countLine = stackSubStart[qDamCheck];

                                change = true;
                                while (change)
                                {
                                    if (countLine2 == countLine)
                                    {
                                        countLine++;
                                    }

                                    NC_oneLineText = F8TextBoxAfter.Lines[countLine].TrimStart();
                                    if (NC_oneLineText.IndexOf("GOTO") > -1)
                                    {
                                        countLine++;
                                    }
                                    else if (NC_oneLineText.IndexOf("N" + NC_str) > -1)
                                    {
                                        countLine--;                 // 1行先へ行くように
                                        change = false;
                                        NC_oneLineText = "";

                                        if (NC_str == oldNH)
                                        {
                                            countLoop--;

                                            if (countLoop < 0)
                                            {
                                                M2M30endCheck = true;
                                                MessageBox.Show("停止\n10000以上\nループしてます。");
                                                return str;
                                            }
                                        }
                                        else
                                        {
                                            countLoop = 10000;
                                        }

                                    }
                                    else
                                    {
                                        countLine++;
                                    }
                                }
                                oldNH = NC_str;                              // ループチェック保存
                                NC_str = "";
                                // Reset only here; a false test has left it false already.
                                IF_result = false;
                            }

                            // The IF line is always written as a comment, jump or not. A line with
                            // the comment "(note)" is written as "(IF... -note-)".
                            if (remark != "") { remark = remark.Replace("(", ""); remark = remark.Replace(")", ""); }

                            if (remark != "") str = str + "(" + TokenNCtext + " -" + remark + "-)\r\n";
                            else str = str + "(" + TokenNCtext + ")\r\n";
                            remark = "";
                            NC_oneLineText = "";
                            TokenNCtext = "";
                        }
                        //***********************************************************
                        //  サブプログラム対応CALL文
                        //***********************************************************
                        //「 CALL O2001 ( Q1 L2 / Q2 / Q3 / Q4 / Q5 )」の構造想定
                        else if (NC_oneLineText.IndexOf("CALL") > -1)
                        {
                            // The CALL line is echoed as a comment, with the brackets of its own
                            // comment stripped, e.g. "(CALL OSUB1 Q2 - note)".
                            if (remark == "") str = str + "(" + NC_oneLineText + ")\r\n";
                            else
                            {
                                remark = remark.Substring(1, remark.Length - 2);
                                str = str + "(" + NC_oneLineText + " - " + remark + ")\r\n";
                            }

                            change = true;

                            //Oナンバの取得
                            while (change)
                            {
                                // Reads the O name the way the GOTO scan reads labels: one
                                // character is dropped before each test, then up to four
                                // characters are read after O.
                                if (NC_oneLineText == "") change = false;
                                else
                                {
                                    NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                    if (NC_oneLineText.Substring(0, 1) == "O")
                                    {
                                        NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                        for (i = 0; i < 4; i++)
                                        {
                                            temp = NC_oneLineText.Substring(0, 1);

                                            if ((temp != " ") && (Address.IndexOf(temp) > -1) && (!NumCheck))
                                            {
                                                wkStr += temp;
                                            }
                                            else if ((temp != " ") && (Number.IndexOf(temp) > -1))
                                            {
                                                wkStr += temp;
                                                NumCheck = true;
                                            }
                                            else
                                            {
                                                break;
                                            }

                                            NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);

                                            if (NC_oneLineText == "")
                                            {
                                                break;
                                            }
                                        }
                                        NumCheck = false;
                                        change = false;
                                    }
                                }
                            }

                            //2重呼分　対策( Q1 判定）
                            if (NC_oneLineText.IndexOf("Q") > -1)
                            {
                                FirstCALL = "";
                                NC_oneLineText = NC_oneLineText.Substring(NC_oneLineText.IndexOf('Q') + 1, NC_oneLineText.Length - NC_oneLineText.IndexOf('Q') - 1);
                                for (i = 0; i < 4; i++)
                                {
                                    temp = NC_oneLineText.Substring(0, 1);

                                    if (Number.IndexOf(temp) > -1)
                                    {
                                        FirstCALL += temp;
                                    }
                                    else
                                    {
                                        break;
                                    }

                                    NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);

                                    if (NC_oneLineText == "")
                                    {
                                        break;
                                    }
                                }

                                if (stackCALL[qDamCheck] == 0)
                                {
                                    stackCALL[qDamCheck] = int.Parse(FirstCALL);
                                    CALL_Farst = true;
                                }
                                else if (stackCALL[qDamCheck] > 1)
                                {
                                    stackCALL[qDamCheck]--;
                                }

                            }
                            else CALL_Farst = true;

                            // A fifth digit after Q stops the run.
                            if (NC_oneLineText != "" && (Number.IndexOf(NC_oneLineText.Substring(0, 1)) > -1))
                            {
                                MessageBox.Show("Q が　9999　以上　？");
                                M2M30endCheck = true;
                                break;
                            }

                            // RTS 後の戻り行
                            if (stackCALL[qDamCheck] > 1)
                            {
                                // While repeats remain, RTS returns to this CALL line. On the last
                                // run it returns to the next line, and the count is cleared for
                                // the next CALL at this depth.
                                stackReturnLine[qDamCheck] = countLine; //RTS 回数カウント用に保存
                            }
                            else
                            {
                                stackReturnLine[qDamCheck] = countLine + 1;
                                stackCALL[qDamCheck] = 0;
                            }

                            // Depth can rise to 9; a CALL made at depth 9 stops the run.
                            if (qDamCheck < 9) qDamCheck++;
                            else
                            {
                                MessageBox.Show("CALL の ネスト回数が　8重　以上　？");
                                M2M30endCheck = true;
                                return str;
                            }

                            //「 CALL O2001 ( Q1 L2 / Q2 / Q3 / Q4 / Q5 )」のうち、引渡し数値の領域の計算と代入
                            if (CALL_Farst)
                            {
                                // 現在のディクショナリ保存
                                Array.Copy(STab, STabDammy, 100);
                                // A first call saves the caller's table twice: all of it into
                                // STabDammy for evaluating the arguments, and its live part into
                                // this depth's nest slot for RTS to restore.
                                numStabDammy = numStab;

                                //CALL-RTSネスト用
                                if (qDamCheck == 1)
                                {
                                    numStabNest0 = numStab;
                                    Array.Copy(STab, STabNest0, numStabNest0);
                                }
                                else if (qDamCheck == 2)
                                {
                                    numStabNest1 = numStab;
                                    Array.Copy(STab, STabNest1, numStabNest1);
                                }
                                else if (qDamCheck == 3)
                                {
                                    numStabNest2 = numStab;
                                    Array.Copy(STab, STabNest2, numStabNest2);
                                }
                                else if (qDamCheck == 4)
                                {
                                    numStabNest3 = numStab;
                                    Array.Copy(STab, STabNest3, numStabNest3);
                                }
                                else if (qDamCheck == 5)
                                {
                                    numStabNest4 = numStab;
                                    Array.Copy(STab, STabNest4, numStabNest4);
                                }
                                else if (qDamCheck == 6)
                                {
                                    numStabNest5 = numStab;
                                    Array.Copy(STab, STabNest5, numStabNest5);
                                }
                                else if (qDamCheck == 7)
                                {
                                    numStabNest6 = numStab;
                                    Array.Copy(STab, STabNest6, numStabNest6);
                                }
                                else
                                {
                                    numStabNest7 = numStab;
                                    Array.Copy(STab, STabNest7, numStabNest7);
                                }

                                // The subprogram starts with only those entries whose names start
                                // with V and are longer than two characters. VC1 and VAB are
                                // passed on; VA and P10 are not.
                                Array.Clear(STab, 0, 100);
                                numStab = 0;

                                //記号付き変数のみ対象
                                for (i = 0; i < numStabDammy; i++)
                                {
                                    tempOdata = STabDammy[i].name;
                                    if (tempOdata != null)
                                    {
                                        if (tempOdata.Length > 2)
                                        {
                                            if (tempOdata.Substring(0, 1) == "V")
                                            {
                                                STab[numStab] = STabDammy[i];
                                                numStab++;
                                            }
                                        }
                                    }
                                }

                                // VD[〜], VS[1,[3-1]〜]　の文法なら　[](カッコ)の数　対策用
                                strMax = NC_oneLineText.Length - NC_oneLineText.Replace("[", "").Length;
                                strMax2 = NC_oneLineText.Length - NC_oneLineText.Replace("]", "").Length;

                                if (strMax > 1)//  2以上=2入れ子
                                {
                                    // Unequal counts of "[" and "]" stop the run with a message.
                                    if (strMax == strMax2)
                                    {
                                        for (int countW = 0; countW < strMax; countW++)
                                        {
                                            NumCheck_getLAToken = false;
                                            Array.Clear(LAData, 0, 100);
                                            numLA = 0;

                                            strMax2 = NC_oneLineText.IndexOf("]");
                                            strPos = NC_oneLineText.LastIndexOf("[", strMax2);

                                            tempOdata = NC_oneLineText.Substring(0, strPos);
                                            temp = NC_oneLineText.Substring(strPos, (strMax2 - strPos) + 1);
                                            beforOdata = NC_oneLineText.Substring(strMax2 + 1, NC_oneLineText.Length - strMax2 - 1);

                                            if (temp.IndexOf(",") < 0)// VD[〜]　の文法チェック
                                            {
                                                NC_oneLineText = "N=" + temp;
                                                NC_oneLineText = NC_oneLineText.Replace("《", "[");
                                                NC_oneLineText = NC_oneLineText.Replace("》", "]");

                                                LAData[numLA] = getLAToken();
                                                do
                                                {
                                                    numLA++;
                                                    LAData[numLA] = getLAToken();
                                                }
                                                while (NC_oneLineText != "" && NC_oneLineText != " ");

                                                NPolish(numLA + 1);
                                                OsetData = RP(numLA + 1);
                                                if (OsetData != "EMPTY") TokenNCtext = OsetData;

                                                NC_oneLineText = tempOdata + "《" + TokenNCtext + "》" + beforOdata;
                                            }
                                            else // VD[〜,〜]　の文法チェック
                                            {
                                                strMax2 = temp.IndexOf(",");
                                                NC_oneLineText = "N=" + temp.Substring(0, strMax2) + "]";
                                                NC_oneLineText = NC_oneLineText.Replace("《", "[");

                                                LAData[numLA] = getLAToken();
                                                do
                                                {
                                                    numLA++;
                                                    LAData[numLA] = getLAToken();
                                                }
                                                while (NC_oneLineText != "" && NC_oneLineText != " ");

                                                NPolish(numLA + 1);
                                                OsetData = RP(numLA + 1);
                                                if (OsetData == "EMPTY") OsetData = "";

                                                TokenNCtext = tempOdata + "《" + OsetData;

                                                NC_oneLineText = "N=[" + temp.Substring(strMax2 + 1, temp.Length - strMax2 - 1);
                                                NC_oneLineText = NC_oneLineText.Replace("《", "[");
                                                NC_oneLineText = NC_oneLineText.Replace("》", "]");

                                                LAData[numLA] = getLAToken();
                                                do
                                                {
                                                    numLA++;
                                                    LAData[numLA] = getLAToken();
                                                }
                                                while (NC_oneLineText != "" && NC_oneLineText != " ");

                                                NPolish(numLA + 1);
                                                OsetData = RP(numLA + 1);
                                                if (OsetData == "EMPTY") OsetData = "";

                                                NC_oneLineText = TokenNCtext + "," + OsetData + "》" + beforOdata;
                                            }
                                        }
                                        TokenNCtext = "";
                                        NC_oneLineText = NC_oneLineText.Replace("《", "[");
                                        NC_oneLineText = NC_oneLineText.Replace("》", "]");
                                    }
                                    else
                                    {
                                        M2M30endCheck = true;
                                        MessageBox.Show("[]の組み合わせが正しくありません。");
                                        break;
                                    }
                                }

                                // VSコード1個　もしくは　[](カッコ)なしの対応
                                NumCheck_getLAToken = false;
                                Array.Clear(LAData, 0, 100);

                                if (NC_oneLineText != "")
                                {
                                    do
                                    {
                                        // With n "=" signs, this loop splits off the first n-1
                                        // assignments. The text is cut at the last space before
                                        // the second "=", the front part is evaluated, and the
                                        // rest becomes the new text. "VC1=1 VC2=2" is handled as
                                        // "VC1=1" here, and "VC2=2" is handled after the loop.
                                        for (int countW = NC_oneLineText.Length - NC_oneLineText.Replace("=", "").Length, countW2 = 1; countW2 < countW; countW2++)
                                        {
                                            //２つ以上の代入があるなら後ろの代入文を切り離して先に処理
                                            strMax2 = NC_oneLineText.IndexOf("=", NC_oneLineText.IndexOf("=", 0) + 1);
                                            if (NC_oneLineText.LastIndexOf(" ", strMax2) < 0)
                                            {
                                                break;
                                            }

                                            strPos = NC_oneLineText.LastIndexOf(" ", strMax2);
                                            beforOdata = NC_oneLineText.Substring(strPos + 1, NC_oneLineText.Length - strPos - 1);
                                            NC_oneLineText = NC_oneLineText.Substring(0, strPos);

                                            numLA = 0;
                                            laToken = getLAToken();

                                            if (laToken.Kind == "NC")
                                            {
                                                TokenNCtext += laToken.str;
                                                LAData[numLA] = laToken;

                                                do
                                                {
                                                    numLA++;
                                                    input_str = NC_oneLineText;
                                                    laToken = getLAToken();

                                                    // In the NC branch, an NC word ends the expression.
                                                    // If the text still contained "=" at that point, it
                                                    // is put back to be read as the next assignment;
                                                    // otherwise it is dropped.
                                                    if (laToken.Kind == "NC")
                                                    {
                                                        // 残りが = を含むなら次の命令とみなす
                                                        if (input_str.IndexOf("=") > 0)
                                                        {
                                                            NC_oneLineText = input_str;
                                                            input_str = "";
                                                        }
                                                        else NC_oneLineText = "";
                                                        numLA--;
                                                        break;
                                                    }

                                                    input_str = "";
                                                    LAData[numLA] = laToken;
                                                }
                                                while (NC_oneLineText != "" && NC_oneLineText != " ");

                                                NPolish(numLA + 1);
                                                OsetData = RP(numLA + 1);
                                                if (OsetData == "EMPTY") OsetData = "";
                                                TokenNCtext = TokenNCtext + OsetData + " ";
                                            }
                                            else if ((laToken.Kind == "VCn") || (laToken.Kind == "Pxxx") || (laToken.Kind == "VAR"))
                                            {
                                                LAData[numLA] = laToken;

                                                do
                                                {
                                                    numLA++;
                                                    LAData[numLA] = getLAToken();
                                                }
                                                while (NC_oneLineText != "" && NC_oneLineText != " ");

                                                NPolish(numLA + 1);
                                                OsetData = RP(numLA + 1);
                                                if (OsetData != "EMPTY") TokenNCtext += OsetData;
                                            }

                                            NumCheck_getLAToken = false;
                                            Array.Clear(LAData, 0, 100);
                                            NC_oneLineText = beforOdata;
                                        }

                                        numLA = 0;
                                        laToken = getLAToken();

                                        if (laToken.Kind == "NC")
                                        {
                                            TokenNCtext += laToken.str;
                                            LAData[numLA] = laToken;

                                            do
                                            {
                                                numLA++;
                                                input_str = NC_oneLineText;
                                                laToken = getLAToken();

                                                if (laToken.Kind == "NC")
                                                {
                                                    if (input_str.IndexOf("=") > 0)
                                                    {
                                                        NC_oneLineText = input_str;
                                                        input_str = "";
                                                    }
                                                    else NC_oneLineText = "";
                                                    numLA--;
                                                    break;
                                                }

                                                input_str = "";
                                                LAData[numLA] = laToken;
                                            }
                                            while (NC_oneLineText != "" && NC_oneLineText != " ");

                                            NPolish(numLA + 1);
                                            OsetData = RP(numLA + 1);
                                            if (OsetData == "EMPTY") OsetData = "";
                                            TokenNCtext = TokenNCtext + OsetData + " ";
                                        }
                                        else if ((laToken.Kind == "VCn") || (laToken.Kind == "Pxxx") || (laToken.Kind == "VAR"))
                                        {
                                            LAData[numLA] = laToken;

                                            do
                                            {
                                                numLA++;
                                                LAData[numLA] = getLAToken();
                                            }
                                            while (NC_oneLineText != "" && NC_oneLineText != " ");

                                            NPolish(numLA + 1);
                                            OsetData = RP(numLA + 1);
                                            if (OsetData != "EMPTY") TokenNCtext += OsetData;
                                        }
                                    }
                                    while (NC_oneLineText != "" && NC_oneLineText != " ");
                                }

                                // The NC text built from argument lines is never written out; only
                                // the table updates take effect.
                                TokenNCtext = "";
                                numLA = 0;      // ローカル不使用宣言
                            }

                            // From here RP reads STab again.
                            CALL_Farst = false;

                            //ここから サブルーチン先検索処理
                            countLine2 = countLine;
                            // The O search always starts at the top of the file. Lines containing
                            // CALL are skipped, and the first line that contains "O" followed by
                            // the name, and by no further digit or letter, is taken as the header.
                            countLine = 0;

                            change = true;
                            while (change)
                            {
                                if (countLine2 == countLine)
                                {
                                    countLine++;
                                }

                                // Running past the last line means the O name is missing, and the
                                // run stops.
                                if (countLine > strCount)
                                {
                                    MessageBox.Show("O" + wkStr + " が見つかりませんでした");
                                    M2M30endCheck = true;
                                    break;
                                }

                                NC_oneLineText = F8TextBoxAfter.Lines[countLine].TrimStart();
                                if (NC_oneLineText.IndexOf("(") > -1)
                                {
                                    i = NC_oneLineText.IndexOf('(', 0);
                                    if (NC_oneLineText.IndexOf(")") > -1) j = NC_oneLineText.IndexOf(')', 0); else j = NC_oneLineText.Length;
                                    remark = NC_oneLineText.Substring(i, (j - i) + 1);
                                    NC_oneLineText = NC_oneLineText.Replace(remark, "");
                                }
                                else remark = "";

                                if (NC_oneLineText.IndexOf("CALL") > -1)
                                {
                                    countLine++;
                                }
                                else if (Regex.IsMatch(NC_oneLineText, "O" + Regex.Escape(wkStr) + "(?![0-9A-Za-z])"))
                                {
                                    // Set one above the header, so the outer countLine++ makes the
                                    // header the next line processed. GOTO searches inside this
                                    // call also start here.
                                    countLine--; //1行ずれるため
                                    change = false;
                                    NC_oneLineText = "";

                                    // GOTO 検索の起点として記録
                                    stackSubStart[qDamCheck] = countLine;

                                    // Calling the same O name as the previous CALL counts down the
                                    // shared countLoop, as repeated GOTO jumps do.
                                    if (wkStr == oldOH)
                                    {
                                        countLoop--;
                                        if (countLoop < 0)
                                        {
                                            M2M30endCheck = true;
                                            MessageBox.Show("停止\n10000以上\nループしてます。");
                                            return str;
                                        }
                                    }
                                    else
                                    {
                                        countLoop = 10000;
                                    }
                                }
                                else
                                {
                                    countLine++;
                                }
                            }
                            oldOH = wkStr;                                  // ループチェック保存
                            wkStr = "";

                            // Raised only after the header is found, so a missing O name leaves
                            // the depth unchanged.
                            nestSTAB++;
                        }
                        else if (NC_oneLineText.IndexOf("RTS") > -1)
                        {
                            // The RTS line is echoed as a comment, as CALL lines are.
                            if (remark == "") str = str + "(" + NC_oneLineText + ")\r\n";
                            else
                            {
                                remark = remark.Substring(1, remark.Length - 2);
                                str = str + "(" + NC_oneLineText + " - " + remark + ")\r\n";
                            }

                            // Pops one depth and moves to the saved return line. NC_oneLineText
                            // still holds the RTS text, so the inner do-while runs again and reads
                            // the return line directly, skipping the outer countLine++.
                            qDamCheck--;
                            countLine = stackReturnLine[qDamCheck];
                            nestSTAB--;

                            // 現在のディクショナリ保存
                            Array.Copy(STab, STabDammy, 100);
                            // The subprogram's table is saved on every RTS, but the caller's table
                            // is restored only when no repeats remain. Between repeats the
                            // subprogram keeps its own variables.
                            numStabDammy = numStab;


                            if (stackCALL[qDamCheck] == 0)
                            {
                                //CALL-RTSネスト用
                                if (qDamCheck == 0)
                                {
                                    Array.Copy(STabNest0, STab, 100);
                                    numStab = numStabNest0;
                                }
                                else if (qDamCheck == 1)
                                {
                                    Array.Copy(STabNest1, STab, 100);
                                    numStab = numStabNest1;
                                }
                                else if (qDamCheck == 2)
                                {
                                    Array.Copy(STabNest2, STab, 100);
                                    numStab = numStabNest2;
                                }
                                else if (qDamCheck == 3)
                                {
                                    Array.Copy(STabNest3, STab, 100);
                                    numStab = numStabNest3;
                                }
                                else if (qDamCheck == 4)
                                {
                                    Array.Copy(STabNest4, STab, 100);
                                    numStab = numStabNest4;
                                }
                                else if (qDamCheck == 5)
                                {
                                    Array.Copy(STabNest5, STab, 100);
                                    numStab = numStabNest5;
                                }
                                else if (qDamCheck == 6)
                                {
                                    Array.Copy(STabNest6, STab, 100);
                                    numStab = numStabNest6;
                                }
                                else
                                {
                                    Array.Copy(STabNest7, STab, 100);
                                    numStab = numStabNest7;
                                }

                                //記号付き変数のみ対象
                                for (i = 0; i < numStabDammy; i++)
                                {
                                    tempOdata = STabDammy[i].name;
                                    if (tempOdata != null)
                                    {
                                        if (tempOdata.Length > 2)
                                        {
                                            if (tempOdata.Substring(0, 1) == "V")
                                            {
                                                //呼び先で更新値の反映

                                                if (numStab != 0)
                                                {
                                                    for (j = 0; j < numStab; j++)
                                                    {
                                                        if (tempOdata == STab[j].name)
                                                        {
                                                            STab[j] = STabDammy[i];
                                                            break;
                                                        }
                                                    }
                                                    if (j == numStab)
                                                    {
                                                        STab[numStab] = STabDammy[i];
                                                        numStab++;
                                                    }
                                                }
                                                else
                                                {
                                                    STab[numStab] = STabDammy[i];
                                                    numStab++;
                                                }
                                            }
                                        }
                                    }
                                }

                                Array.Clear(STabDammy, 0, 100);
                            }
                        }
                        else
                        {
                            // Lines reaching here contain =, + or *. A + or * with no = cannot be
                            // evaluated, so the line is copied and the run stops.
                            if ((NC_oneLineText.IndexOf("=") < 0) && ((NC_oneLineText.IndexOf("+") > -1) || (NC_oneLineText.IndexOf("*") > -1)))
                            {
                                str = str + NC_oneLineText + remark + "\r\n";
                                M2M30endCheck = true;
                                MessageBox.Show("式にならない「 +  * 」がありました。\n（式の例： X = 1 + 2 )");
                                break;
                            }

                            // A leading N label of up to five characters is read off; PF5数値なし
                            // marks one that starts with a letter.
                            if (NC_oneLineText.Substring(0, 1) == "N")
                            {
                                NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                for (i = 0; i < 5; i++)
                                {
                                    temp = NC_oneLineText.Substring(0, 1);

                                    if ((temp != " ") && (Address.IndexOf(temp) > -1) && (!NumCheck))
                                    {
                                        NC_str += temp;
                                        PF5数値なし = true;
                                    }
                                    else if ((temp != " ") && (Number.IndexOf(temp) > -1))
                                    {
                                        NC_str += temp;
                                        NumCheck = true;
                                    }
                                    else
                                    {
                                        break;
                                    }

                                    NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                    if (NC_oneLineText == "")
                                    {
                                        break;
                                    }
                                }
                                NumCheck = false;
                            }
                            else NC_str = "";

                            // Blanks between the label and the rest are kept in tempBlank and put
                            // back in the output.
                            tempBlank = "";
                            while ((NC_oneLineText.Substring(0, 1) == " ") || (NC_oneLineText.Substring(0, 1) == "\t"))
                            {
                                if (NC_oneLineText.Substring(0, 1) == " ") tempBlank += " "; else tempBlank += "\t";
                                NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                if (NC_oneLineText == "")
                                {
                                    break;
                                }
                            }

                            TokenNCtext = "";
                            // The line's text, without its label, becomes the output comment in
                            // place of any comment the line had. "N10 X=VC1" with VC1 at 5 is
                            // written "N10 X5.(X=VC1)".
                            remark = "(" + NC_oneLineText + ")";

                            // マクロ演算式 → NC座標値 変換
                            // ・マクロ演算式のローカル演算数式を現在値へ置き換え
                            // ・マクロ演算式を RPNの式（逆ポーランド記法）へ変換
                            // ・RPNの式で代入処理・求値処理（座標値のマクロ代入ワードを獲得)

                            // VD[〜], VS[1,[3-1]〜]　の文法なら　[](カッコ)の数　対策用
                            strMax = NC_oneLineText.Length - NC_oneLineText.Replace("[", "").Length;
                            strMax2 = NC_oneLineText.Length - NC_oneLineText.Replace("]", "").Length;
                            if (strMax > 1)//  2以上=2入れ子
                            {
                                // Unequal counts of "[" and "]" stop the run with a message.
                                if (strMax == strMax2)
                                {
                                    // One pass per "[", and each pass removes exactly one group,
                                    // so every group is gone after strMax passes.
                                    for (int countW = 0; countW < strMax; countW++)
                                    {
                                        NumCheck_getLAToken = false;
                                        Array.Clear(LAData, 0, 100);
                                        numLA = 0;

                                        strMax2 = NC_oneLineText.IndexOf("]");
                                        strPos = NC_oneLineText.LastIndexOf("[", strMax2);

                                        tempOdata = NC_oneLineText.Substring(0, strPos);
                                        temp = NC_oneLineText.Substring(strPos, (strMax2 - strPos) + 1);
                                        beforOdata = NC_oneLineText.Substring(strMax2 + 1, NC_oneLineText.Length - strMax2 - 1);

                                        // A group without a comma is evaluated whole; a group with
                                        // a comma, as in VS[1,2], has each side evaluated
                                        // separately and rebuilt as 《a,b》.
                                        if (temp.IndexOf(",") < 0)      // VD[〜]　の文法チェック
                                        {
                                            NC_oneLineText = "N=" + temp;
                                            NC_oneLineText = NC_oneLineText.Replace("《", "[");
                                            NC_oneLineText = NC_oneLineText.Replace("》", "]");

                                            LAData[numLA] = getLAToken();
                                            do
                                            {
                                                numLA++;
                                                LAData[numLA] = getLAToken();
                                            }
                                            while (NC_oneLineText != "" && NC_oneLineText != " ");

                                            NPolish(numLA + 1);
                                            OsetData = RP(numLA + 1);
                                            if (OsetData != "EMPTY") TokenNCtext = OsetData;

                                            // The value goes between 《 and 》 so the next pass does
                                            // not see this group's brackets again.
                                            NC_oneLineText = tempOdata + "《" + TokenNCtext + "》" + beforOdata;
                                        }
                                        else // VD[〜,〜]　の文法チェック
                                        {
                                            strMax2 = temp.IndexOf(",");
                                            NC_oneLineText = "N=" + temp.Substring(0, strMax2) + "]";
                                            NC_oneLineText = NC_oneLineText.Replace("《", "[");

                                            LAData[numLA] = getLAToken();
                                            do
                                            {
                                                numLA++;
                                                LAData[numLA] = getLAToken();
                                            }
                                            while (NC_oneLineText != "" && NC_oneLineText != " ");

                                            NPolish(numLA + 1);
                                            OsetData = RP(numLA + 1);
                                            if (OsetData == "EMPTY") OsetData = "";

                                            TokenNCtext = tempOdata + "《" + OsetData;

                                            NC_oneLineText = "N=[" + temp.Substring(strMax2 + 1, temp.Length - strMax2 - 1);
                                            NC_oneLineText = NC_oneLineText.Replace("《", "[");
                                            NC_oneLineText = NC_oneLineText.Replace("》", "]");

                                            LAData[numLA] = getLAToken();
                                            do
                                            {
                                                numLA++;
                                                LAData[numLA] = getLAToken();
                                            }
                                            while (NC_oneLineText != "" && NC_oneLineText != " ");

                                            NPolish(numLA + 1);
                                            OsetData = RP(numLA + 1);
                                            if (OsetData == "EMPTY") OsetData = "";

                                            NC_oneLineText = TokenNCtext + "," + OsetData + "》" + beforOdata;
                                        }
                                    }
                                    // The placeholders become real brackets again for the
                                    // tokenizer.
                                    TokenNCtext = "";
                                    NC_oneLineText = NC_oneLineText.Replace("《", "[");
                                    NC_oneLineText = NC_oneLineText.Replace("》", "]");
                                }
                                else
                                {
                                    M2M30endCheck = true;
                                    MessageBox.Show("[]の組み合わせが正しくありません。");
                                    break;
                                }
                            }

                            // VSコード1個　もしくは　[](カッコ)なしの対応
                            NumCheck_getLAToken = false;
                            Array.Clear(LAData, 0, 100);

                            // Each pass handles one assignment or run of NC words and appends to
                            // TokenNCtext, until the line is used up.
                            do
                            {
                                // As for CALL arguments, lines with several "=" have all but the
                                // last assignment split off and handled here first.
                                for (int countW = NC_oneLineText.Length - NC_oneLineText.Replace("=", "").Length, countW2 = 1; countW2 < countW; countW2++)
                                {
                                    //２つ以上の代入があるなら後ろの代入文を切り離して先に処理
                                    strMax2 = NC_oneLineText.IndexOf("=", NC_oneLineText.IndexOf("=", 0) + 1);
                                    if (NC_oneLineText.LastIndexOf(" ", strMax2) < 0)
                                    {
                                        break;
                                    }

                                    strPos = NC_oneLineText.LastIndexOf(" ", strMax2);
                                    beforOdata = NC_oneLineText.Substring(strPos + 1, NC_oneLineText.Length - strPos - 1);
                                    NC_oneLineText = NC_oneLineText.Substring(0, strPos);

                                    // When the front part contains "=", the words before its
                                    // assignment are passed through first. Reserved keywords get
                                    // an "@" marker and other words a space, until a word with "="
                                    // after its first character is reached.
                                    if (NC_oneLineText.Length - NC_oneLineText.Replace("=", "").Length > 0)
                                    {
                                        // 代入式の手前のワードはそのまま出力へ
                                        spaceCount = NC_oneLineText.Length - NC_oneLineText.Replace(" ", "").Length;

                                        for (int countW3 = 1; countW3 <= spaceCount; countW3++)
                                        {
                                            spacePos = NC_oneLineText.IndexOf(" ", 0);
                                            wordStr = NC_oneLineText.Substring(0, spacePos);
                                            wordRest = NC_oneLineText.Substring(spacePos + 1, NC_oneLineText.Length - spacePos - 1);

                                            if (wordStr.IndexOf("=", 0) > 0)
                                            {
                                                NC_oneLineText = wordStr;
                                                break;
                                            }

                                            if (Array.IndexOf(ReservedKeyword, wordStr) > -1) TokenNCtext = TokenNCtext + wordStr + "@";
                                            else TokenNCtext = TokenNCtext + wordStr + " ";
                                            NC_oneLineText = wordRest;
                                            wordRest = "";
                                        }

                                        // マクロコードがNC直接代入（例　X = 0 とか X = VC1 ）ならそのまま処理
                                        numLA = 0;
                                        // The first token decides the handling: an NC word starts
                                        // an NC assignment such as X=..., and a variable token
                                        // starts a table assignment.
                                        laToken = getLAToken();

                                        if (laToken.Kind == "NC")
                                        {
                                            TokenNCtext += laToken.str;
                                            LAData[numLA] = laToken;

                                            // 演算子の次は不可 turns true once an operator has been taken.
                                            // Until then, further NC tokens replace the stored
                                            // word and are added to the text. After it, an NC
                                            // token ends the expression and, together with the
                                            // rest of the text, goes into afterNC.
                                            bool 演算子の次は不可 = false;

                                            do
                                            {
                                                laToken = getLAToken();

                                                if (laToken.Kind == "NC" && !演算子の次は不可)
                                                {
                                                    //最初の 単独NCの後の ドットパラメータ  WAIT.4　対応用
                                                    TokenNCtext += laToken.str;
                                                    LAData[numLA] = laToken;
                                                }
                                                else
                                                {
                                                    if (laToken.Kind == "NC")
                                                    {
                                                        //最後のドットパラメータはここに入る
                                                        afterNC = afterNC + laToken.str + NC_oneLineText;
                                                        break;
                                                    }

                                                    numLA++;
                                                    LAData[numLA] = laToken;
                                                    演算子の次は不可 = true;
                                                }

                                                if (NC_oneLineText == " ")
                                                {
                                                    break;
                                                }
                                            }
                                            while (NC_oneLineText != "");

                                            NPolish(numLA + 1);
                                            OsetData = RP(numLA + 1);

                                            // EMPTY removes the address letter just appended, so
                                            // X=VC9 with VC9 never set leaves no X word at all.
                                            if (OsetData == "EMPTY")
                                            {
                                                TokenNCtext = TokenNCtext.Substring(0, TokenNCtext.Length - 1);
                                            }
                                            else if (OsetData == "Errar")
                                            {
                                                MessageBox.Show("定義していない ローカル変数 が見つかりました");
                                                TokenNCtext += " EMPTY  Errar ";
                                                M2M30endCheck = true;
                                            }
                                            else
                                            {
                                                // G, M, H, D, S, T and F values keep only the part
                                                // before the point, so S=VC2 with VC2 at 1200.5
                                                // gives S1200. A minus sign is reported and stops
                                                // the run.
                                                if (ABCdif.IndexOf(TokenNCtext.Substring(TokenNCtext.Length - 1, 1)) > -1) //G M H D S T F
                                                {
                                                    if (OsetData.IndexOf("-") < 0)
                                                    {
                                                        if (OsetData.IndexOf(".") > -1)
                                                        {
                                                            OsetData = OsetData.Substring(0, OsetData.IndexOf("."));
                                                            TokenNCtext += OsetData;
                                                        }
                                                        else
                                                            TokenNCtext += OsetData;
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("G M H D S T F のアドレス値が 負(－) ですか？");
                                                        TokenNCtext += OsetData;
                                                        M2M30endCheck = true;
                                                        NC_oneLineText = "";  // 次の処理への対策
                                                        break;
                                                    }
                                                }
                                                else if (AdOperator.IndexOf(TokenNCtext.Substring(TokenNCtext.Length - 1, 1)) > -1) //ABCEIJKLPRUVWXYZ
                                                {
                                                    // Coordinate-type letters are formatted by
                                                    // numerical_check, so a value of 10 is written
                                                    // "10.".
                                                    if (OsetData != "") TokenNCtext += numerical_check(1, OsetData);
                                                }
                                                else if (TokenNCtext.Substring(TokenNCtext.Length - 1, 1) == "=")
                                                {
                                                    // A word ending in "=" comes from FA=, FB=, FC= or
                                                    // SB=. Its value is written after the "=" as a
                                                    // non-negative integer, so FA=VC3 with VC3 at 100
                                                    // gives FA=100.
                                                    if (OsetData.IndexOf("-") < 0)
                                                    {
                                                        if (OsetData.IndexOf(".") > -1)
                                                        {
                                                            OsetData = OsetData.Substring(0, OsetData.IndexOf("."));
                                                            TokenNCtext += OsetData;
                                                        }
                                                        else
                                                            TokenNCtext += OsetData;
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("S F のアドレス値が 負(－) ですか？");
                                                        TokenNCtext += OsetData;
                                                        M2M30endCheck = true;
                                                        NC_oneLineText = "";  // 次の処理への対策
                                                        break;
                                                    }
                                                }
                                                else if (TokenNCtext.Substring(TokenNCtext.Length - 1, 1) == "@")
                                                {
                                                    // A value given to a reserved keyword, as in BHC=1,
                                                    // is reported, but the run goes on.
                                                    MessageBox.Show("予約語に数値の代入（×例 BHC = 1）など\n文法的な誤りがあります？");
                                                }
                                                else if (OsetData != "")
                                                {
                                                    // Any other word on the left, such as N or G00, is
                                                    // an error: the value is written as "( value Errar
                                                    // )" and the run stops.
                                                    MessageBox.Show("O または N に数値の代入（×例 N = 1）  \nもしくは「アドレス + 数値 に 数値の代入（×例 G00 = 1）」など\n文法的な誤りがあります？");
                                                    TokenNCtext = TokenNCtext + "( " + OsetData + " Errar )";
                                                    M2M30endCheck = true;
                                                }
                                            }
                                            // afterNC follows the value unless the run is
                                            // stopping.
                                            if (!M2M30endCheck) TokenNCtext += afterNC;
                                            afterNC = "";
                                        }
                                        else if ((laToken.Kind == "VCn") || (laToken.Kind == "Pxxx") || (laToken.Kind == "VAR"))
                                        {
                                            // A variable on the left, as in VC1=VC2+1, only
                                            // updates the table. RP returns "" for it, so nothing
                                            // is added here, and the source text stays visible
                                            // through the comment.
                                            LAData[numLA] = laToken;

                                            do
                                            {
                                                numLA++;
                                                LAData[numLA] = getLAToken();
                                            }
                                            while (NC_oneLineText != "" && NC_oneLineText != " ");

                                            NPolish(numLA + 1);
                                            OsetData = RP(numLA + 1);
                                            if (OsetData != "EMPTY") TokenNCtext += OsetData;
                                        }

                                        NumCheck_getLAToken = false;
                                        Array.Clear(LAData, 0, 100);
                                        // Words that followed the assignment word in the front
                                        // part are added back after it.
                                        TokenNCtext = TokenNCtext + " " + wordRest + " ";
                                        wordRest = "";
                                        NC_oneLineText = beforOdata;
                                    }
                                    else
                                    {
                                        // Here the cut fell before the first "=" as well, so the
                                        // front part is plain text. It is copied, and countW2 is
                                        // lowered so the split runs again on the rest.
                                        TokenNCtext += NC_oneLineText;
                                        countW2--;
                                        NC_oneLineText = beforOdata;
                                    }
                                }

                                numLA = 0;
                                laToken = getLAToken();

                                // マクロコードがNC直接代入（例　X = 0 とか X = VC1 ）ならそのまま処理
                                if (laToken.Kind == "NC")
                                {
                                    // For "G01 X=VC1", the first pass takes G01, and the NC word X
                                    // that follows is put back below because "=" is still ahead.
                                    // With VC1 at 5, the line is written "G01X5.".
                                    TokenNCtext += laToken.str;
                                    LAData[numLA] = laToken;

                                    do
                                    {
                                        numLA++;
                                        input_str = NC_oneLineText;
                                        laToken = getLAToken();

                                        // An NC word after the value ends the current expression;
                                        // numLA is stepped back so that word is not evaluated with
                                        // it.
                                        if (laToken.Kind == "NC")
                                        {
                                            // NC_oneLineText の残りが = を含むなら次の命令とみなす
                                            if (input_str.IndexOf("=") > 0)
                                            {
                                                NC_oneLineText = input_str;
                                                input_str = "";
                                            }
                                            else
                                            {
                                                NC_oneLineText = "";
                                            }
                                            numLA--;
                                            break;
                                        }

                                        input_str = "";
                                        LAData[numLA] = laToken;
                                    }
                                    while (NC_oneLineText != "" && NC_oneLineText != " ");

                                    NPolish(numLA + 1);
                                    OsetData = RP(numLA + 1);

                                    // EMPTY removes the address letter just appended, as in the
                                    // split-off part above.
                                    if (OsetData == "EMPTY")
                                    {
                                        TokenNCtext = TokenNCtext.Substring(0, TokenNCtext.Length - 1);
                                    }
                                    else if (OsetData == "Errar")
                                    {
                                        // Errar marks an undefined VAR on the right-hand side; the
                                        // run stops.
                                        TokenNCtext += " EMPTY  Errar ";
                                        M2M30endCheck = true;
                                    }
                                    else
                                    {
                                        if (ABCdif.IndexOf(TokenNCtext.Substring(TokenNCtext.Length - 1, 1)) > -1) //G M H D S T F
                                        {
                                            if (OsetData.IndexOf("-") < 0)
                                            {
                                                if (OsetData.IndexOf(".") > -1)
                                                {
                                                    OsetData = OsetData.Substring(0, OsetData.IndexOf("."));
                                                    TokenNCtext += OsetData;
                                                }
                                                else
                                                    TokenNCtext += OsetData;
                                            }
                                            else
                                            {
                                                MessageBox.Show("G M H D S T F のアドレス値が 負(－) ですか？");
                                                TokenNCtext += OsetData;
                                                M2M30endCheck = true;
                                                NC_oneLineText = "";  // 次の処理への対策
                                                break;
                                            }
                                        }
                                        else if (AdOperator.IndexOf(TokenNCtext.Substring(TokenNCtext.Length - 1, 1)) > -1) //ABCEIJKLPRUVWXYZ
                                        {
                                            if (OsetData != "") TokenNCtext += numerical_check(1, OsetData);
                                        }
                                        else if (TokenNCtext.Substring(TokenNCtext.Length - 1, 1) == "=")
                                        {
                                            if (OsetData.IndexOf("-") < 0)
                                            {
                                                if (OsetData.IndexOf(".") > -1)
                                                {
                                                    OsetData = OsetData.Substring(0, OsetData.IndexOf("."));
                                                    TokenNCtext += OsetData;
                                                }
                                                else
                                                    TokenNCtext += OsetData;
                                            }
                                            else
                                            {
                                                MessageBox.Show("S F のアドレス値が 負(－) ですか？");
                                                TokenNCtext += OsetData;
                                                M2M30endCheck = true;
                                                NC_oneLineText = "";  // 次の処理への対策
                                                break;
                                            }
                                        }
                                        else if ((TokenNCtext.Substring(TokenNCtext.Length - 1, 1) == "@") && (OsetData != ""))
                                        {
                                            MessageBox.Show("予約語に数値の代入（×例 BHC = 1）など\n文法的な誤りがあります？");
                                        }
                                        else if (OsetData != "")
                                        {
                                            MessageBox.Show("O または N に数値の代入（×例 N = 1）  \nもしくは「アドレス + 数値 に 数値の代入（×例 G00 = 1）」など\n文法的な誤りがあります？");
                                            TokenNCtext = TokenNCtext + "( " + OsetData + " Errar )";
                                            M2M30endCheck = true;
                                        }
                                    }
                                }
                                else if ((laToken.Kind == "VCn") || (laToken.Kind == "Pxxx") || (laToken.Kind == "VAR"))
                                {
                                    // A variable on the left only updates the table; Errar from RP
                                    // is reported and stops the run.
                                    LAData[numLA] = laToken;

                                    do
                                    {
                                        numLA++;
                                        LAData[numLA] = getLAToken();
                                    }
                                    while (NC_oneLineText != "" && NC_oneLineText != " ");

                                    NPolish(numLA + 1);
                                    OsetData = RP(numLA + 1);
                                    if ((OsetData != "EMPTY") && (OsetData != "Errar")) TokenNCtext += OsetData;
                                    else if (OsetData == "Errar")
                                    {
                                        MessageBox.Show("定義していない ローカル変数 が見つかりました");
                                        TokenNCtext = TokenNCtext + " EMPTY  Errar ";
                                        M2M30endCheck = true;
                                    }
                                }
                            }
                            while (NC_oneLineText != "" && NC_oneLineText != " ");

                            // Reserved keywords were marked with "@". On such lines the marker
                            // becomes a space and the source comment is dropped.
                            if (TokenNCtext.IndexOf("@") > -1)
                            {
                                TokenNCtext = TokenNCtext.Replace("@", " ");
                                remark = "";
                            }
                            // The output has three forms. A line without a label gives words plus
                            // comment. A numeric label is written in front with its blanks, as in
                            // "N10 X5.(X=VC1)". A label starting with a letter moves into the
                            // comment, as in "X5.( NSTART--X=VC1)".
                            if (NC_str == "") str = str + TokenNCtext + input_str + remark + "\r\n";
                            else if (NC_str != "" && PF5数値なし == false)
                            {
                                str = str + "N" + NC_str + tempBlank + TokenNCtext + input_str + remark + "\r\n";
                            }
                            else
                            {
                                remark = remark.Replace("(", "");
                                str = str + TokenNCtext + input_str + "( N" + NC_str + "--" + remark + "\r\n";
                            }
                            NC_str = "";
                            TokenNCtext = "";
                            input_str = "";
                            remark = "";
                            numLA = 0;      // ローカル不使用宣言

                            PF5数値なし = false;
                        }
                    }
                    while (NC_oneLineText != "" && NC_oneLineText != " ");
                    //継続する場合 NC_oneLine （式）行の中から式を検索して処理

                    //１行分が終わったら次の行へ
                    countLine++;

                    // Past the last line: at depth 0 this means no M2 or M30 was found, and
                    // otherwise a CALL had no RTS. Either way the run stops.
                    if (countLine > strCount)
                    {
                        if (nestSTAB == 0) MessageBox.Show("M2 または M30 が見つかりませんでした。");
                        else MessageBox.Show("CALL - RTS の組み合わせの数が\n正しくありませんでした。");
                        M2M30endCheck = true;
                    }
                }
                catch
                {
                    // Any exception inside a line, such as reading past the text or an unparsable
                    // number, reports a one-based line number and ends the loop; the text built so
                    // far is still returned.
                    MessageBox.Show((countLine + 1).ToString() + " 行目付近で\nエラーが発生しました。");
                    break;
                }
            }

            // Checked again after the loop, because an error exit can leave a call open.
            if (nestSTAB != 0) MessageBox.Show("CALL - RTS の組み合わせの数が\n正しくありませんでした。");

            // A single pass turns each pair of spaces into one, so four spaces become two.
            str = str.Replace("  ", " ");     // COPY用
            return str;
        }

        /// <summary>
        /// トークン取得用(LaOPE処理用)
        /// </summary>
        private token getLAToken()
        {
            // Takes the next token off the front of NC_oneLineText, which must not be empty after
            // trimming. The delimiters [ ] + * / = become operators. A "-" starts a negative
            // literal only when a digit or point follows and NumCheck_getLAToken shows that no
            // operand was just read. So "X=-5" yields the literal -5, while "1 -2" yields a
            // subtraction.
            string ch;
            NC_oneLineText = NC_oneLineText.TrimStart();
            ch = NC_oneLineText.Substring(0, 1);
            NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
            if (Delmiter.IndexOf(ch) > -1)
            {
                return new token("OPE", ch);
            }
            else if (ch == "-")
            {
                if (Number.IndexOf(NC_oneLineText.Substring(0, 1)) > -1 && !NumCheck_getLAToken)
                {
                    return numberProc(ch);
                }
                else
                {
                    return new token("OPE", ch);
                }
            }
            else if (Number.IndexOf(ch) > -1)
            {
                return numberProc(ch);
            }
            else
            {
                return VCnumProc(ch);
            }
        }

        /// <summary>
        /// 演器子処理用(LAOPE処理用)
        /// </summary>
        private int operationProc(string s, int Opt)
        {
            // Moves stacked operators of equal or higher precedence into Polish, then pushes the
            // new one, so equal ranks evaluate left to right: "8-2-1" becomes 8 2 - 1 -. A "[" has
            // precedence 0 and is never moved here. The 0 returned resets NPolish's T_Flag so that
            // an operand is expected next.
            if (stackP > 0)
            {
                while (stackP > 0)
                {
                    if (StackOpe[stackP - 1].value < Opt)
                    {
                        break;
                    }
                    opeSet TempOpe = popOpe();
                    Polish[numPolish] = new token("OPE", TempOpe.name);
                    numPolish++;
                }
            }
            pushOpe(new opeSet(s, Opt));
            return 0;
        }

        /// <summary>
        /// 数値判定時用
        /// </summary>
        private token numberProc(string ch)
        {
            // Reads the rest of a literal, made of the digits and points after ch, e.g. "-"
            // followed by "1.5" gives "-1.5". A second point is reported but still kept in the
            // text. Setting NumCheck_getLAToken makes a following "-" an operator.
            bool pointCheck = false;

            if (ch == ".") pointCheck = true;
            string wrdtemp = (ch);

            if (NC_oneLineText != "")
            {
                ch = NC_oneLineText.Substring(0, 1);
                while (ch == "." || Number.IndexOf(ch) > -1)
                {
                    if (ch == ".")
                    {
                        if (pointCheck) MessageBox.Show(".の位置の誤り");
                        pointCheck = true;
                    }
                    wrdtemp += ch;
                    NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                    if (NC_oneLineText == "")
                    {
                        break;
                    }
                    ch = NC_oneLineText.Substring(0, 1);
                }
            }
            NumCheck_getLAToken = true;
            return new token("NUM", wrdtemp);
        }

        /// <summary>
        /// 変数判別用
        /// </summary>
        private token VCnumProc(string ch)
        {
            string wrdtemp = ch;
            string marco;
            double wrdtemp_const;
            string localMarcoWork = "";
            int count;
            VFuncXY calv2;

            string[] equation={ "ABS" , "ATAN" , "ATAN2" , "BCD" , "BIN" , "COS" , "DFIX" , "DFUP" , "DROUND" , "FIX" , "FUP" , "MOD" , "ROUND" , "SIN" , "SQRT" , "TAN"};

            // Set on entry. Each branch that returns an NC word clears it again, so a "-" after an
            // NC word may begin a negative literal, while after a variable it is an operator.
            NumCheck_getLAToken = true;

            if (NC_oneLineText != "")
            {
                ch = NC_oneLineText.Substring(0, 1);
                // アドレス＋数値の判定
                if (Number.IndexOf(ch) > -1)
                {
                    wrdtemp += NC_oneLineText.Substring(0, 1);
                    NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);

                    if (NC_oneLineText != "")
                    {
                        ch = NC_oneLineText.Substring(0, 1);
                        while (ch != " " && Delmiter.IndexOf(ch) < 0)
                        {
                            wrdtemp += ch;
                            NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                            if (NC_oneLineText == "")
                            {
                                break;
                            }
                            ch = NC_oneLineText.Substring(0, 1);

                            // VD8-[VD7+1]  もしくは  VD8[3]-[VB35]  のミスソースを
                            if (ch == "-")
                            {
                                try
                                {
                                    if (Number.IndexOf(NC_oneLineText.Substring(1, 1)) > -1 && !NumCheck_getLAToken)
                                    {
                                        wrdtemp += ch;
                                        NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                        if (NC_oneLineText == "")
                                        {
                                            break;
                                        }
                                        ch = NC_oneLineText.Substring(0, 1);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("- マイナスの使い方に 誤り？ ");
                                }
                            }
                        }
                    }
                    NumCheck_getLAToken = false;
                    return new token("NC", wrdtemp);
                }
                //「V」変数の処理
                else if (wrdtemp == "V")
                {
                    ch = NC_oneLineText.Substring(0, 1);

                    // 「VC」＝ローカル変数
                    if (ch == "C")
                    {
                        wrdtemp += ch;
                        NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);

                        ch = NC_oneLineText.Substring(0, 1);

                        if (ch != "[")
                        {
                            if (Number.IndexOf(ch) > -1)  // VCn
                            {
                                while (ch != " " && Number.IndexOf(ch) > -1)
                                {
                                    wrdtemp += ch;
                                    NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                    if (NC_oneLineText == "")
                                    {
                                        break;
                                    }
                                    ch = NC_oneLineText.Substring(0, 1);
                                }
                                if (wrdtemp.Length < 6) return new token("VCn", wrdtemp);
                                MessageBox.Show("変数 " + wrdtemp + " < VC200\nエラーにします。");
                                M2M30endCheck = true;
                            }
                            else // VC に英字が続く変数名
                            {
                                // VC followed by any other character reads everything up to the
                                // next space: under five characters the result is a VAR, otherwise
                                // an NC word.
                                while (ch != " ")
                                {
                                    wrdtemp += ch;
                                    NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                    if (NC_oneLineText == "")
                                    {
                                        break;
                                    }
                                    ch = NC_oneLineText.Substring(0, 1);
                                }
                                if (wrdtemp.Length < 5) return new token("VAR", wrdtemp);
                                NumCheck_getLAToken = false;
                                return new token("NC", wrdtemp);
                            }
                        }
                        else
                        {
                            // VC[expr] evaluates expr and names the variable by its value, so
                            // "VC[1+2]" becomes the VCn token "VC3". The expression runs as
                            // "N=1+2" through NPolish and RP, which overwrite Polish, StackOpe and
                            // Stack. The outer LAData and numLA are saved and restored, and
                            // NC_oneLineText continues after the "]". The index stops at the first
                            // "]", so nested brackets rely on MacroAnalysis's pre-pass.
                            count = numLA;
                            Array.Copy(LAData, LADataDammy, count);
                            NumCheck_getLAToken = false;
                            Array.Clear(LAData, 0, 100);

                            numLA = 0;

                            // マクロ判定式  VC[7-1.2]など対応のため
                            marco = NC_oneLineText.Substring(NC_oneLineText.IndexOf("]") + 1, NC_oneLineText.Length - NC_oneLineText.IndexOf("]") - 1);
                            NC_oneLineText = "=" + NC_oneLineText.Substring(1, NC_oneLineText.IndexOf("]") - 1);

                            LAData[numLA] = new token("NC", "N");
                            do
                            {
                                numLA++;
                                LAData[numLA] = getLAToken();
                            }
                            while (NC_oneLineText != "" && NC_oneLineText != " ");

                            NPolish(numLA + 1);
                            localMarcoWork = RP(numLA + 1);
                            if (localMarcoWork == "EMPTY") localMarcoWork = "";
                            Array.Copy(LADataDammy, LAData, 100);
                            numLA = count;
                            NC_oneLineText = marco;

                            return new token("VCn", wrdtemp + localMarcoWork);
                        }
                    }
                    else
                    {
                        // Other V names. When no "[" is left anywhere in the text, the name runs
                        // to the next space and is a VCn if under eight characters, otherwise a
                        // VAR.
                        wrdtemp += ch;
                        NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                        ch = NC_oneLineText.Substring(0, 1);

                        //GC変数数　対策用
                        if (NC_oneLineText.IndexOf("[") < 0)
                        {
                            while (ch != " ")
                            {
                                wrdtemp += ch;
                                NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                if (NC_oneLineText == "")
                                {
                                    break;
                                }
                                ch = NC_oneLineText.Substring(0, 1);
                            }
                            if (wrdtemp.Length < 8) return new token("VCn", wrdtemp);
                            return new token("VAR", wrdtemp);
                        }
                        else
                        {
                            // With a "[" ahead, the characters before it form the prefix and the
                            // bracket is evaluated as for VC[...], so "VS[2]" becomes the VCn
                            // token "VS2".
                            localMarcoWork = wrdtemp;

                            while (ch != "[")
                            {
                                localMarcoWork += ch;
                                NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                if (NC_oneLineText == "")
                                {
                                    break;
                                }
                                ch = NC_oneLineText.Substring(0, 1);
                            }

                            //一度退避させてこの中でのやり直し
                            count = numLA;
                            Array.Copy(LAData, LADataDammy, count);
                            NumCheck_getLAToken = false;
                            Array.Clear(LAData, 0, 100);
                            numLA = 0;

                            // マクロ判定式  VC[7-1.2]など対応のため
                            marco = NC_oneLineText.Substring(NC_oneLineText.IndexOf("]") + 1, NC_oneLineText.Length - NC_oneLineText.IndexOf("]") - 1);
                            NC_oneLineText = "=" + NC_oneLineText.Substring(1, NC_oneLineText.IndexOf("]") - 1);

                            LAData[numLA] = new token("NC", "N");
                            do
                            {
                                numLA++;
                                LAData[numLA] = getLAToken();
                            }
                            while (NC_oneLineText != "" && NC_oneLineText != " ");

                            NPolish(numLA + 1);
                            wrdtemp = RP(numLA + 1);
                            if (wrdtemp == "EMPTY") wrdtemp = "";

                            Array.Copy(LADataDammy, LAData, 100);
                            numLA = count;
                            NC_oneLineText = marco;
                        }
                        return new token("VCn", localMarcoWork + wrdtemp);
                    }
                }
                else
                {
                    // Other words run to a space or delimiter and are classified by their text
                    // below.
                    ch = NC_oneLineText.Substring(0, 1);
                    while (ch != " " && Delmiter.IndexOf(ch) < 0)
                    {
                        wrdtemp += ch;
                        NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                        if (NC_oneLineText == "")
                        {
                            break;
                        }
                        ch = NC_oneLineText.Substring(0, 1);

                        // VD8-[VD7+1]  もしくは  VD8[3]-[VB35]  のミスソースを
                        if (ch == "-")
                        {
                            try
                            {
                                if (Number.IndexOf(NC_oneLineText.Substring(1, 1)) > -1 && !NumCheck_getLAToken)
                                {
                                    wrdtemp += ch;
                                    NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                    if (NC_oneLineText == "")
                                    {
                                        break;
                                    }
                                    ch = NC_oneLineText.Substring(0, 1);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            catch
                            {
                                MessageBox.Show("- マイナスの使い方に 誤り？ ");
                            }
                        }
                    }

                    // シーケンス名判定　追加
                    if (wrdtemp.Substring(0, 1) == "O" || wrdtemp.Substring(0, 1) == "N")
                    {
                        NumCheck_getLAToken = false;
                        return new token("NC", wrdtemp);
                    }
                    else if (wrdtemp.Substring(0, 1) == "P")
                    {
                        if (Array.IndexOf(ReservedKeyword, wrdtemp) > -1)
                        {
                            NumCheck_getLAToken = false;
                            return new token("NC", wrdtemp + "@");
                        }
                        else if (wrdtemp.Length > 1 && wrdtemp.Length < 5)
                        {
                            return new token("Pxxx", wrdtemp);
                        }
                        else
                        {
                            NumCheck_getLAToken = false;
                            return new token("NC", wrdtemp);
                        }
                    }
                    else if (Array.IndexOf(ReservedKeyword, wrdtemp) > -1)
                    {
                        NumCheck_getLAToken = false;
                        if (wrdtemp == "FA" || wrdtemp == "FB" || wrdtemp == "FC" || wrdtemp == "SB")
                        {
                            //命令を削除させないための「=」表記
                            return new token("NC", wrdtemp + "=");
                        }
                        else return new token("NC", wrdtemp + "@");
                    }
                    else if (wrdtemp == "EMPTY")
                    {
                        // The EMPTY constant is a variable token that RP and RPEX read as an empty
                        // 0.
                        return new token("VCn", "EMPTY");
                    }
                    else if (Array.IndexOf(equation, wrdtemp) > -1)
                    {
                        // Functions take their argument from the bracket that follows, through
                        // CalValue1, or CalValue2 for ATAN2 and MOD, and return a NUM token. SIN,
                        // COS and TAN take degrees and ATAN returns degrees. FIX truncates, FUP
                        // rounds toward positive infinity and ROUND rounds halves away from zero.
                        // DFIX, DFUP and DROUND do the same at three decimals, so DFIX[1.23456]
                        // gives 1.234.
                        if (wrdtemp == "SIN")
                            wrdtemp_const = Math.Sin(CalValue1() * Math.PI / 180.0);
                        else if (wrdtemp == "COS")
                            wrdtemp_const = Math.Cos(CalValue1() * Math.PI / 180.0);
                        else if (wrdtemp == "TAN")
                            wrdtemp_const = Math.Tan(CalValue1() * Math.PI / 180.0);
                        else if (wrdtemp == "ATAN")
                            wrdtemp_const = Math.Atan(CalValue1()) * 180.0 / Math.PI;
                        else if (wrdtemp == "SQRT")
                            wrdtemp_const = Math.Sqrt(CalValue1());
                        else if (wrdtemp == "ABS")
                            wrdtemp_const = Math.Abs(CalValue1());
                        else if (wrdtemp == "FIX")
                            wrdtemp_const = Math.Truncate(CalValue1());
                        else if (wrdtemp == "FUP")
                            wrdtemp_const = Math.Ceiling(CalValue1());
                        else if (wrdtemp == "ROUND")
                            wrdtemp_const = Math.Round(CalValue1(), MidpointRounding.AwayFromZero);
                        else if (wrdtemp == "ATAN2")
                        {
                            // The value before the comma is passed to Math.Atan2 as its first
                            // argument.
                            calv2 = CalValue2();
                            wrdtemp_const = (Math.Atan2(calv2.X, calv2.Y))*57.29577951308232;
                        }
                        else if (wrdtemp == "MOD")
                        {
                            // MOD[7,3] gives 1. The floating-point remainder keeps the sign of the
                            // first value.
                            calv2 = CalValue2();
                            wrdtemp_const = (calv2.X%calv2.Y);
                        }
                        else if (wrdtemp == "DFIX")
                        {
                            wrdtemp_const = Math.Truncate(CalValue1() * 1000) / 1000;
                        }
                        else if (wrdtemp == "DFUP")
                        {
                            wrdtemp_const = Math.Ceiling(CalValue1() * 1000) / 1000;
                        }
                        else if (wrdtemp == "DROUND")
                        {
                            wrdtemp_const = Math.Round(CalValue1(), 3, MidpointRounding.AwayFromZero);
                        }
                        else if (wrdtemp == "BIN")
                        {
                            // BIN writes the integer part in hexadecimal, so BIN[25] gives "19".
                            // When the number is above 9 and its lowest hexadecimal digit is A to
                            // F, this is reported, the run stops, and binary digits are returned
                            // instead.
                            wrdtemp_const = CalValue1();
                            if (Double.IsNaN(wrdtemp_const))
                            {
                                MessageBox.Show("計算結果にエラーがあります。\n(非数値：NaN , 無限 ?)");
                                M2M30endCheck = true;
                            }
                            count = (int)wrdtemp_const;
                            if (count > 9 && count % 16 > 9)       
                            {
                                MessageBox.Show("16進数のABCDEF表記になり、未対応です。");
                                M2M30endCheck = true;
                                return new token("NUM", Convert.ToString(count, 2));
                            }
                            else
                            return new token("NUM", Convert.ToString(count, 16));
                        }
                        else if (wrdtemp == "BCD")
                        {
                            // BCD reads the decimal digits of the integer part as hexadecimal, the
                            // reverse of BIN, so BCD[19] gives "25".
                            wrdtemp_const = CalValue1();
                            if (Double.IsNaN(wrdtemp_const))
                            {
                                MessageBox.Show("計算結果にエラーがあります。\n(非数値：NaN , 無限 ?)");
                                M2M30endCheck = true;
                            }
                            count = (int)wrdtemp_const;
                            return new token("NUM", Convert.ToString(Convert.ToInt64(Convert.ToString(count), 16)));
                        }
                        else
                        {
                            NumCheck_getLAToken = false;
                            return new token("NC", wrdtemp);
                        }

                        // A NaN or infinite result, as from SQRT[-1], is reported and stops the
                        // run, but the token is still returned.
                        if (double.IsNaN(wrdtemp_const) || double.IsInfinity(wrdtemp_const))
                        {
                            MessageBox.Show("計算結果に エラー があります。\n(非数値：NaN , 無限 ?)");
                            M2M30endCheck = true;
                        }
                        return new token("NUM", Convert.ToString(wrdtemp_const));
                    }
                    else if (wrdtemp.Length > 1 && wrdtemp.Length < 5) return new token("VAR", wrdtemp);
                    else
                    {
                        // Single letters and words of five or more characters are NC words, e.g. X
                        // in X=VC1; words of two to four characters were returned as VAR above.
                        NumCheck_getLAToken = false;
                        return new token("NC", wrdtemp);
                    }
                }
            }
            // その他
            NumCheck_getLAToken = false;
            return new token("NC", wrdtemp);
        }

        /// <summary>
        /// Macro用コード解析処理
        /// </summary>
        private void NPolish(int numLA)
        {
            // Converts the first numLA tokens of LAData into postfix in Polish; numLA here is a
            // count parameter, not the field. T_Flag 0 means an operand is expected: "+" and "-"
            // are unary and pushed as "$+" and "$-", "[" is pushed, and an operand is emitted.
            // T_Flag 1 follows an operand, and only operator tokens are handled. "N=[1+1]*2"
            // becomes N 1 1 + 2 * =.
            int T_Flag = 0;   //  token の　演算子のほうが早いか? "+","-"=用フラグ

            Array.Clear(Polish, 0, 100);      // NCプログラムからの分析結果格納用
            Array.Clear(StackOpe, 0, 100);    //演算子用

            numPolish = 0;
            stackP = 0;

            for (int i = 0; i < numLA; i++)
            {
                if (T_Flag == 0)
                {
                    if (LAData[i].Kind == "OPE")
                    {
                        if (LAData[i].str == "+" || LAData[i].str == "-") pushOpe(new opeSet("$" + LAData[i].str, 200));
                        else if (LAData[i].str == "[") pushOpe(new opeSet("[", 0));
                        else MessageBox.Show("演算子エラー");
                    }
                    else
                    {
                        Polish[numPolish] = LAData[i];
                        numPolish++;
                        T_Flag = 1;
                    }
                }
                else
                {
                    if (LAData[i].Kind == "OPE")
                    {
                        int operator_num = 0;

                        if (LAData[i].str == "=") operator_num = 10;
                        else if (LAData[i].str == "+" || LAData[i].str == "-") operator_num = 20;
                        else if (LAData[i].str == "*" || LAData[i].str == "/") operator_num = 30;
                        else if (LAData[i].str == "]") operator_num = -1;

                        if (operator_num == 0) MessageBox.Show("演算子エラー");
                        else if (operator_num < 0)
                        {
                            // A "]" moves operators into Polish until the "[" comes off, and the
                            // "[" itself is dropped. If the stack is empty, a missing "[" is
                            // reported.
                            if (stackP > 0)
                            {
                                opeSet TempOpe = popOpe();
                                while (TempOpe.name != "[" && stackP >= 0)
                                {
                                    Polish[numPolish] = new token("OPE", TempOpe.name);
                                    numPolish++;
                                    TempOpe = popOpe();
                                }
                            }
                            else MessageBox.Show("左カッコが足りません");
                        }
                        else T_Flag = operationProc(LAData[i].str, operator_num);
                    }
                }
            }
            // The remaining operators are emitted from the top, which leaves stackP at 0 for RP
            // and RPEX.
            while (stackP > 0)
            {
                opeSet TempOpe = popOpe();
                Polish[numPolish] = new token("OPE", TempOpe.name);
                numPolish++;
            }
        }

        /// <summary>
        /// スタック：オペレータ
        /// </summary>
        private void pushOpe(opeSet X)
        {
            // Past 100 entries the overflow is reported and the operator is dropped.
            if (stackP >= 100) MessageBox.Show("実行用スタック オーバー");
            else
            {
                StackOpe[stackP] = X;
                stackP++;
            }
        }

        private opeSet popOpe()
        {
            // An empty stack is reported and yields the "*Error*" placeholder, with stackP left at
            // 0.
            if (stackP <= 0)
            {
                MessageBox.Show("実行用スタック 空");
                return new opeSet("*Error*", 0);
            }
            else
            {
                stackP--;
                opeSet TempOpe = StackOpe[stackP];
                return TempOpe;
            }
        }

        // RPN (逆ポーランド記法) の処理

        // 文字：実行スタックに積む
        // 数値：実行スタックに積む
        // 　*：（YVALをpop）、（XVALをpop）、XVAL * YVAL、結果をpushする
        // 　/：（YVALをpop）、（XVALをpop）、XVAL / YVAL、結果をpushする
        // 　+：（YVALをpop）、（XVALをpop）、XVAL + YVAL、結果をpushする 
        // 　=：（YVALをpop）、（XVALをpop）、XNAMEをYVALとする

        private string RP(int numPolish)
        {
            // Evaluates Polish for an assignment and returns text: a number, "", "EMPTY" or
            // "Errar". Variables wait on the stack by name and are looked up only when an operator
            // pops them. "=" ends the evaluation at once: it stores y into x's entry unless x is
            // an NC word, then returns y as text when Polish starts with an NC word, so X=VC1
            // gives "5". A variable assignment gives "".
            Array.Clear(Stack, 0, 100);   //RPN用
            stackP = 0;

            nameSetE xaddr, yaddr; // yaddr:スタック最上位（右辺）　xaddr:その下（左辺）

            float xval = 0.0F, yval = 0.0F;

            bool xvalempty = true;
            bool yvalempty = true;

            int i, j, k;
            bool found = false;

            for (i = 0; i < numPolish; i++)
            {
                if (Polish[i].Kind == "VCn" || Polish[i].Kind == "Pxxx" || Polish[i].Kind == "VAR")
                {                                                //　ローカル変数 , GC変数 の分類
                    if (Polish[i].str == "EMPTY") Stack[stackP] = new nameSetE("EMPTY", 0.0F, true);
                    else Stack[stackP] = new nameSetE(Polish[i].str, 0.0F, true);

                    stackP++;
                }
                else if (Polish[i].Kind == "NC")
                {                                                //　NC命令 の分類
                    // NC words are pushed as the "NC命令" marker; an assignment to it stores nothing
                    // in the table.
                    Stack[stackP] = new nameSetE("NC命令", 0.0F, false);

                    stackP++;
                }
                else if (Polish[i].Kind == "OPE")
                {                                                //　演算 命令（OPE）

                    // An operator pops the right operand first, then steps past the left one,
                    // which is read further down. The unary operators push their slots back.
                    stackP--;
                    yaddr = Stack[stackP];

                    stackP--;

                    // EMPTY, or a name missing from the table, counts as an empty 0, as x does
                    // below.
                    yval = 0.0F;
                    yvalempty = true;
                    if (yaddr.name == "EMPTY")
                        yvalempty = true;
                    else if (yaddr.name != "値")
                    {
                        // While CALL_Farst is set, names resolve in the caller's table STabDammy,
                        // and each one found is appended to STab so the subprogram keeps it.
                        if (CALL_Farst == false)
                        {
                            for (j = 0; j < numStab; j++)    //シンボルテーブル内での同定判断
                            {
                                if (STab[j].name == yaddr.name)
                                {
                                    yval = STab[j].value;
                                    yvalempty = STab[j].EMPTY;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (j = 0; j < numStabDammy; j++)
                            {
                                if (STabDammy[j].name == yaddr.name)
                                {
                                    yval = STabDammy[j].value;
                                    yvalempty = STabDammy[j].EMPTY;
                                    STab[numStab] = STabDammy[j];
                                    numStab++;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        yval = yaddr.value;
                        yvalempty = false;
                    }

                    xaddr = Stack[stackP];

                    if (Polish[i].str == "=")
                    {
                        if (xaddr.name != "NC命令")           //NCxへの代入処理でシンボルテーブル化されるバグの対策
                        {
                            // もし シンボルテーブル 未定義 なら 定義しとく
                            if (numStab == 0)
                            {
                                STab[numStab] = new nameSetE(xaddr.name, 0.0F, true);
                                numStab++;
                            }

                            for (j = 0; j < numStab; j++)
                            {                //シンボルテーブル内での同定
                                if (STab[j].name == xaddr.name)
                                {
                                    STab[j].value = yval;         //もしシンボルテーブル内にXADRが有る場合は代入
                                    STab[j].EMPTY = yvalempty;
                                    break;
                                }
                            }

                            if (j == numStab)
                            {                              //もしシンボルテーブル内にXADRが無い場合は新規追加処理
                                STab[numStab] = new nameSetE(xaddr.name, yval, yvalempty);
                                numStab++;
                            }
                        }
                        // For an empty right side, a lone VAR with no value gives "Errar"; any
                        // other empty result gives "EMPTY", as X=VC9 does with VC9 unset.
                        if (!yvalempty)
                        {
                            if (Polish[0].Kind == "NC")
                                return Convert.ToString(yval);
                            else
                                return "";
                        }
                        else
                        {
                            if (Polish[i - 1].Kind == "VAR" && yvalempty)
                            {
                                MessageBox.Show("ローカル変数 " + yaddr.name + " は 定義されていません\n( " + yaddr.name + " は EMPTY の定義はありません）");
                                return "Errar";
                            }
                            return "EMPTY";
                        }
                    }
                    else if (Polish[i].str == "$+") stackP += 2;
                    else if (Polish[i].str == "$-")
                    {
                        // Unary plus leaves both slots as they were. Unary minus overwrites the
                        // operand slot with the negated value as a plain number, so an empty
                        // operand becomes a defined 0.
                        stackP++;
                        yval = -yval;
                        Stack[stackP] = new nameSetE("値", yval, false);
                        stackP++;
                    }
                    else
                    {

                        // The left operand resolves like the right one, and a name not found
                        // counts as an empty 0.
                        if (xaddr.name != "値")
                        {
                            found = false;
                            if (CALL_Farst == false)
                            {
                                for (j = 0; j < numStab; j++)
                                {
                                    for (k = 0; k < numStab; k++)
                                    {
                                        if (STab[k].name == xaddr.name)
                                        {
                                            xval = STab[k].value;
                                            xvalempty = STab[k].EMPTY;
                                            found = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (j = 0; j < numStabDammy; j++)
                                {
                                    for (k = 0; k < numStabDammy; k++)
                                    {
                                        if (STabDammy[k].name == xaddr.name)
                                        {
                                            xval = STabDammy[k].value;
                                            xvalempty = STabDammy[k].EMPTY;
                                            STab[numStab] = STabDammy[k];
                                            numStab++;
                                            found = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            //もしシンボルテーブル内にXADRが無い場合は 0 の EMPTY 扱い
                            if (!found)
                            {
                                xval = 0.0F;
                                xvalempty = true;
                            }
                        }
                        else
                        {
                            xval = xaddr.value;
                            xvalempty = false;
                        }

                        if (Polish[i].str == "+") yval = xval + yval;
                        else if (Polish[i].str == "-") yval = xval - yval;
                        else if (Polish[i].str == "*") yval = xval * yval;
                        else if (Polish[i].str == "/") yval = xval / yval;

                        // The result is EMPTY only when the left operand was empty and the result
                        // is 0. VC9*2 with VC9 unset stays EMPTY, VC9+5 gives 5, and 5+VC9 gives
                        // the value 5.
                        if (!xvalempty) Stack[stackP] = new nameSetE("値", yval, false);
                        else if (xvalempty && yval != 0.0F) Stack[stackP] = new nameSetE("値", yval, false);
                        else Stack[stackP] = new nameSetE("EMPTY", 0.0F, true);

                        stackP++;
                    }

                    // When the last token is an operator other than "=", the numeric result is
                    // returned, as for a bare expression.
                    if (i == numPolish - 1)  //もし演算式だけが単体で書かれて場合の計算のみの処理
                        return Convert.ToString(yval);
                }
                else
                {                                                //　数値
                    // Literals are parsed with Single.Parse, so a malformed number throws and ends
                    // the line through MacroAnalysis's catch.
                    Stack[stackP] = new nameSetE("値", Single.Parse(Polish[i].str), false);
                    stackP++;
                }
            }


            // With no operator at all, such as a lone NC word, the result is "".
            return "";
        }

        private float RPEX(int numPolish)
        {
            // Evaluates Polish to a number for IF operands and function arguments. A single token
            // is handled directly and sets EmptyCheck. Longer expressions push variables as their
            // table values, 0 when missing, so emptiness is lost and EmptyCheck stays false.
            // stackP is not reset here and must be 0 on entry, as NPolish leaves it.
            Array.Clear(Stack, 0, 100);   //RPN用
            nameSetE xaddr, yaddr; // yaddr:スタック最上位　xaddr:その下

            float xval = 0.0f, yval = 0.0f;

            int i, j;
            bool notfound = false;
            EmptyCheck = false;

            if (numPolish == 1)
            {
                // A lone variable returns its stored value and EMPTY mark. EMPTY itself, or an
                // unknown VCn or Pxxx, gives 0 with EmptyCheck set. An unknown VAR is reported and
                // stops the run.
                if ((Polish[0].Kind == "VCn" || Polish[0].Kind == "Pxxx" || Polish[0].Kind == "VAR"))
                {

                    if (Polish[0].str != "EMPTY")
                    {
                        for (i = 0; i < numStab; i++)
                        {
                            if (STab[i].name == Polish[0].str)
                            {
                                // Reading a lone variable reports its EMPTY mark.
                                EmptyCheck = STab[i].EMPTY;
                                return STab[i].value;
                            }
                        }
                    }
                    else
                    {
                        EmptyCheck = true;
                        return 0.0F;
                    }

                    if (Polish[0].Kind == "VCn" || Polish[0].Kind == "Pxxx")
                    {
                        EmptyCheck = true;
                        return 0.0F;
                    }

                    MessageBox.Show("定義していない ローカル変数 が見つかりました");
                    M2M30endCheck = true;
                }
                else return Single.Parse(Polish[0].str);
            }

            for (i = 0; i < numPolish; i++)
            {
                if (Polish[i].Kind == "OPE")
                {
                    stackP--;

                    // With no operand left on the stack, y counts as 0.
                    if (stackP < 0)
                    {
                        yval = 0.0f;
                    }
                    else
                    {
                        yaddr = Stack[stackP];
                        stackP--;

                        if (yaddr.name != "値")
                        {
                            notfound = false;
                            for (j = 0; j < numStab; j++)
                            {
                                if (STab[j].name == yaddr.name)
                                {
                                    yval = STab[j].value;
                                    notfound = true;
                                    break;
                                }
                            }                                   //もしシンボルテーブル内にYADRが無い場合は 0

                            if (!notfound)
                            {
                                yval = 0.0F;
                            }
                        }
                        else
                        {
                            yval = yaddr.value;
                        }
                    }

                    // Unary operators behave as in RP, so -VC1 with VC1 at 4 gives -4.
                    if (Polish[i].str == "$+") stackP += 2;
                    else if (Polish[i].str == "$-")
                    {
                        stackP++;
                        yval = -yval;
                        Stack[stackP] = new nameSetE("値", yval, false);
                        stackP++;
                    }
                    else
                    {
                        xaddr = Stack[stackP];

                        if (xaddr.name != "値")
                        {
                            notfound = false;
                            for (j = 0; j < numStab; j++)
                            {
                                if (STab[j].name == xaddr.name)
                                {
                                    xval = STab[j].value;
                                    notfound = true;
                                }
                            }                                   //もしシンボルテーブル内にXADRが無い場合は 0

                            if (!notfound)
                            {
                                xval = 0.0F;
                            }
                        }
                        else
                        {
                             xval = xaddr.value;
                        }

                        if (Polish[i].str == "+") yval = xval + yval;
                        else if (Polish[i].str == "-") yval = xval - yval;
                        else if (Polish[i].str == "*") yval = xval * yval;
                        else if (Polish[i].str == "/") yval = xval / yval;

                        Stack[stackP] = new nameSetE("値", yval, false);
                        stackP++;
                    }

                    if (i == numPolish - 1)  //もし演算式だけが単体で書かれて場合の計算のみの処理
                        return yval;
                }
                else if (Polish[i].Kind == "VCn" || Polish[i].Kind == "Pxxx" || Polish[i].Kind == "VAR")
                {
                    // Variables are pushed already resolved as plain values, 0 when they are not
                    // in the table.
                    if (numStab > 0)
                    {
                        notfound = false;
                        for (j = 0; j < numStab; j++)
                        {
                            if (Polish[i].str == STab[j].name)
                            {
                                Stack[stackP] = new nameSetE("値", STab[j].value, false);
                                notfound = true;
                            }
                        }
                        if (!notfound)
                            Stack[stackP] = new nameSetE("値", 0.0F, false);
                        stackP++;
                    }
                    else
                    {
                        Stack[stackP] = new nameSetE("値", 0.0F, false);
                        stackP++;
                    }

                }
                else
                {
                     Stack[stackP] = new nameSetE("値", Single.Parse(Polish[i].str), false);
                    stackP++;
                }
            }

            // Reached when the last token is not an operator; the result is 0.
            return 0.0f;
        }

        // 式の値を求める　主にマクロ用　ローカルやGC整理用
        private float CalValue1()
        {
            // Evaluates the bracketed argument that follows a function name and moves
            // NC_oneLineText past it: for "[VC1]*2" it evaluates VC1 and leaves "*2". The argument
            // runs from the first "[" to the first "]". Without a "[" it returns 0 and consumes
            // nothing. LAData and numLA are saved and restored, so the caller's token list
            // survives.
            float CalValue1_wVal;
            string bakupString = "", Converttemp;

            int count = numLA;
            Array.Copy(LAData, LADataDammy, 100);

            if (NC_oneLineText.IndexOf("[") > -1)         // 「[]カッコ」あり
            {
                if (NC_oneLineText.IndexOf(']') > -1)             // 「[]カッコ終わり」もあり→ローカル演算部分を切り出し
                {
                    Converttemp = NC_oneLineText.Substring(NC_oneLineText.IndexOf('[', 0) + 1, NC_oneLineText.IndexOf(']', 0) - NC_oneLineText.IndexOf('[', 0) - 1);
                    if (NC_oneLineText.IndexOf(']', 0) + 1 != NC_oneLineText.Length)
                        bakupString = NC_oneLineText.Substring(NC_oneLineText.IndexOf(']', 0) + 1, NC_oneLineText.Length - NC_oneLineText.IndexOf(']', 0) - 1);
                }
                else
                    Converttemp = "";
            }
            else
            {      // 「[]カッコ」なし→現マクロ内のローカル変数なしとみなし 0 を応答
                return CalValue1_wVal = 0.0F;
            }

            NC_oneLineText = Converttemp;

            NumCheck_getLAToken = false;

            Array.Clear(LAData, 0, 100);
            numLA = -1;

            do
            {
                numLA++;
                LAData[numLA] = getLAToken();
            }
            while (NC_oneLineText != "" && NC_oneLineText != " ");

            NPolish(numLA + 1);
            CalValue1_wVal = RPEX(numLA + 1);

            Array.Copy(LADataDammy, LAData, 100);

            NC_oneLineText = bakupString;      //再退避
            numLA = count;

            return CalValue1_wVal;
        }

        // ATAN2 / MOD 用
        private VFuncXY CalValue2()
        {
            // Works like CalValue1 for a two-part argument. The bracket text is split at its first
            // comma and each side is evaluated on its own, so MOD[7,3] yields X 7 and Y 3. Without
            // a "[" both are 0.
            float  CalValue1_wVal, CalValue2_wVal;
            string bakupString = "", Converttemp, Conv1, Conv2;

            int count = numLA;
            Array.Copy(LAData, LADataDammy, count);

            if (NC_oneLineText.IndexOf("[") > -1)         // 「[]カッコ」あり
            {
                if (NC_oneLineText.IndexOf(']') > -1)             // 「[]カッコ終わり」もあり→ローカル演算部分を切り出し
                {
                    Converttemp = NC_oneLineText.Substring(NC_oneLineText.IndexOf('[', 0) + 1, NC_oneLineText.IndexOf(']', 0) - NC_oneLineText.IndexOf('[', 0) - 1);
                    if (NC_oneLineText.IndexOf(']', 0) + 1 != NC_oneLineText.Length)
                        bakupString = NC_oneLineText.Substring(NC_oneLineText.IndexOf(']', 0) + 1, NC_oneLineText.Length - NC_oneLineText.IndexOf(']', 0) - 1);
                }
                else
                    Converttemp = "";
            }
            else
            {      // 「[]カッコ」なし→現マクロ内のローカル変数なしとみなし 0 を応答
                return new VFuncXY(0,0) ;
            }

            // 「X,Y」を切り出し演算
            Conv1 = Converttemp.Substring(0, Converttemp.IndexOf(',', 0));
            Conv2 = Converttemp.Substring(Converttemp.IndexOf(',', 0) + 1, Converttemp.Length - Converttemp.IndexOf(',', 0) - 1);

            NC_oneLineText = Conv1;

            NumCheck_getLAToken = false;

            Array.Clear(LAData, 0, 100);
            numLA = -1;

            do
            {
                numLA++;
                LAData[numLA] = getLAToken();
            }
            while (NC_oneLineText != "" && NC_oneLineText != " ");

            NPolish(numLA + 1);
            CalValue1_wVal = RPEX(numLA + 1);

            NC_oneLineText = Conv2;

            NumCheck_getLAToken = false;

            Array.Clear(LAData, 0, 100);
            numLA = -1;

            do
            {
                numLA++;
                LAData[numLA] = getLAToken();
            }
            while (NC_oneLineText != "" && NC_oneLineText != " ");

            NPolish(numLA + 1);
            CalValue2_wVal = RPEX(numLA + 1);

            Array.Copy(LADataDammy, LAData, 100);
            NC_oneLineText = bakupString; //再退避
            numLA = count;

            return new VFuncXY(CalValue1_wVal, CalValue2_wVal);
        }


        // ( ) のコメントを削除し、N番号はコメントとして残す
        private string CommentCut()
        {
            // Rebuilds the right box's text without comments. Each line loses its first bracketed
            // comment, and an N label found in the line is cut out and put back as a comment, so
            // "N10 G00 X5.(X=VC1)" becomes " G00 X5.(N10)". Empty lines are then removed. It reads
            // F8TextBoxAfter directly, so the box must already hold the converted text.
            string tempStr = "", speedPreserv = "", niType = "", n_result = "", marco = "", NC_str = "";

            int positionD = 0, remarkLen = 0;

            string multiText = F8TextBoxAfter.Text;

            int outputAdd = 0;

            // Lines are visited up to the number of "\n" characters, so a last line with no line
            // break after it is not included.
            int totalLine = multiText.Length - multiText.Replace("\n", "").Length;

            bool czCheck = true;
            bool NumCheck = false;

            try
            {
                do
                {

                    NC_oneLineText = F8TextBoxAfter.Lines[outputAdd].TrimStart();

                    if (NC_oneLineText.IndexOf("(") > -1)
                    {
                        positionD = NC_oneLineText.IndexOf('(', 0);
                        if (NC_oneLineText.IndexOf(")") > -1) remarkLen = NC_oneLineText.IndexOf(')', 0); else remarkLen = NC_oneLineText.Length;
                        marco = NC_oneLineText.Substring(positionD, (remarkLen - positionD) + 1);
                        NC_oneLineText = NC_oneLineText.Replace(marco, "");
                    }

                    czCheck = true;

                    while (czCheck)
                    {
                        if (NC_oneLineText == "") czCheck = false;
                        else
                        {
                            // The scan drops one character at a time until an N starts the text.
                            // It then reads up to five label characters, accepting letters only
                            // before the first digit.
                            if (NC_oneLineText.IndexOf("N") > -1)
                            {
                                speedPreserv = NC_oneLineText;
                                while (czCheck)
                                {
                                    if (NC_oneLineText.Substring(0, 1) == "N")
                                    {
                                        NC_str = "N";
                                        NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                        for (int j = 0; j < 5; j++)
                                        {
                                            niType = NC_oneLineText.Substring(0, 1);
                                            NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);

                                            if ((niType != " ") && (Address.IndexOf(niType) > -1) && (!NumCheck))
                                            {
                                                NC_str += niType;
                                            }
                                            else if ((niType != " ") && (Number.IndexOf(niType) > -1))
                                            {
                                                NC_str += niType;
                                                NumCheck = true;
                                            }
                                            else
                                            {
                                                czCheck = false;
                                                break;
                                            }

                                            if (NC_oneLineText == "")
                                            {
                                                czCheck = false;
                                                break;
                                            }
                                        }
                                    }
                                    if (czCheck) NC_oneLineText = NC_oneLineText.Substring(1, NC_oneLineText.Length - 1);
                                }

                                // Every occurrence of the label text is removed from the line, not
                                // only the first.
                                NC_oneLineText = speedPreserv.Replace(NC_str, "");
                                n_result = "(" + NC_str + ")";

                            }
                            else czCheck = false;
                        }
                    }
                    tempStr = tempStr + NC_oneLineText + n_result + "\r\n";

                    marco = "";
                    NC_str = "";
                    n_result = "";

                    NumCheck = false;
                    outputAdd++;
                }
                while (outputAdd < totalLine);
            }
            catch
            {
                // A failure reports the line, and the lines built so far are still returned.
                MessageBox.Show("( ) の コメントを削除する際に\n" + (outputAdd+1).ToString() + " 行目付近で\nエラーが発生しました。");
            }

            // Removes empty lines: after this chain of replacements, three line breaks in a row
            // become one, for example.
            tempStr = tempStr.Replace("\r\n", "\n");
            tempStr = tempStr.Replace("\n\n\n\n\n", "\n");
            tempStr = tempStr.Replace("\n\n\n\n", "\n");
            tempStr = tempStr.Replace("\n\n\n", "\n");
            tempStr = tempStr.Replace("\n\n", "\n");
            return tempStr.Replace("\n", "\r\n");
        }


        #endregion

        #region コメントを残すボタン処理

        // コメントを残すチェックボタン処理
        private void F8checkBoxComment_CheckedChanged(object sender, EventArgs e)
        {
            // Only changes how the check box looks. The option takes effect at the next
            // conversion, which runs the whole pipeline again.
            if (F8checkBoxComment.Checked)
            {
                F8checkBoxComment.ForeColor = Color.Black;
                F8checkBoxComment.Text = "コメント有";
            }
            else
            {
                F8checkBoxComment.ForeColor = Color.Gray;
                F8checkBoxComment.Text = "コメント無";
            }
        }

        #endregion

        #region ボタン動作 （参照表示ボタン）

        /// <summary>
        /// 参照画面へ
        /// </summary>
        private void F8buttonReference_Click(object sender, EventArgs e)
        {
            // Opens the reference text in Notepad from the program's start folder. The path is
            // quoted so folders with spaces still work. If Process.Start throws, a message is
            // shown instead.
            try
            {
                // The text file ships next to the program.
                Process.Start("notepad.exe", "\"" + Path.Combine(Application.StartupPath, "OSPの機能とNCx2の対応について.txt") + "\"");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("ファイルの表示に失敗しました。");
            }
        }

        #endregion
    }
}
