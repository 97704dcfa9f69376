/*
 * Lets the user edit a copy of the text taken from the main form's instance, with search, single
 * replace and replace-all, and three read-only copies of the original text shown beside it for
 * reference. The constructor loads the text and scrolls the three copies to its start, middle and
 * end. Caret positions update the red line-number labels on click and key release. The search
 * buttons share findStartIndex, which moves with the caret and past each match. Closing, by
 * double-click or the window frame, asks whether to write the edited text back with "\r" stripped.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NCx2;
using OpenTK.Graphics.OpenGL4;
using System.Collections.Generic;
using System.Linq;
namespace WindowsFormsApplication1 {
public class Form5: Form {
     /// <summary>
     /// Set true once the double-click dialog has been answered, so FormClosing does not ask the
     /// same question a second time.
     /// </summary>
     private bool CloseCheck = false;
     /// <summary>
     /// findStartIndex is where the next search begins: the caret position (getLine1), the end of
     /// the last match, or the end of the last replacement. findPoint is the index of the last
     /// match or replacement.
     /// </summary>
     private int findStartIndex = 0, findPoint = 0;
 private System.Windows.Forms.RichTextBox F5richTextBox1;
     private System.Windows.Forms.RichTextBox F5richTextBox2;
     private System.Windows.Forms.RichTextBox F5richTextBox3;
     private System.Windows.Forms.Label label1;
     private System.Windows.Forms.TextBox F5textBox1;
     private System.Windows.Forms.Label label2;
     private System.Windows.Forms.Label F5label_LINE4;
     private System.Windows.Forms.Label F5label_LINE3;
     private System.Windows.Forms.Label F5label_LINE2;
     private System.Windows.Forms.Label F5label_LINE1;
     private System.Windows.Forms.Button button3;
     private System.Windows.Forms.Button button2;
     private System.Windows.Forms.Button button1;
     private System.Windows.Forms.TextBox F5textBoxRep;
     private System.Windows.Forms.TextBox F5textBoxSea;
     private System.Windows.Forms.Label label4;
     private System.Windows.Forms.Label label3;
     private System.Windows.Forms.ToolTip toolTip1;
     private System.Windows.Forms.CheckBox F5checkBoxHide2;
     public Form5(){
      InitializeComponent();
      F5textBox1.Text = Form1.Form1Instance.F1richTextBox2;
      // The multiline TextBox needs "\r\n" to break lines, so bare "\n" is widened here and
      // narrowed back before writing to the main form.
      F5textBox1.Text = F5textBox1.Text.Replace("\n", "\r\n");      
      if (F5textBox1.Lines.Length == 0) {
       F5label_LINE1.Text = F5textBox1.Text.Substring(0, F5textBox1.SelectionStart).Split('\n').Length + " 行目 / " + (F5textBox1.Lines.Length + 1) + " 行";
      }else {
       F5label_LINE1.Text = F5textBox1.Text.Substring(0, F5textBox1.SelectionStart).Split('\n').Length + " 行目 / " + F5textBox1.Lines.Length + " 行";
      }
      F5richTextBox1.Text = F5textBox1.Text;
      F5richTextBox2.Text = F5textBox1.Text;
      F5richTextBox3.Text = F5textBox1.Text;
      int end = F5textBox1.Text.Length;
      // Puts the middle copy's caret at half the length by integer division (e.g. 101 characters
      // gives 50); Focus then ScrollToCaret brings that part into view.
      F5richTextBox2.SelectionStart = (int)(end / 2);
      F5richTextBox2.Focus();
      F5richTextBox2.ScrollToCaret();
      if (F5richTextBox2.Lines.Length == 0) {
       F5label_LINE3.Text = F5richTextBox2.Text.Substring(0, F5richTextBox2.SelectionStart).Split('\n').Length + " 行目";
      }else {
       F5label_LINE3.Text = F5richTextBox2.Text.Substring(0, F5richTextBox2.SelectionStart).Split('\n').Length + " 行目";
      }
      F5richTextBox3.SelectionStart = end;
      F5richTextBox3.Focus();
      F5richTextBox3.ScrollToCaret();
      // Focus goes to the edit box last, with its caret at the top, so the user starts editing
      // there after the reference boxes have been scrolled.
      F5textBox1.SelectionStart = 0;
      F5textBox1.SelectionLength = 0;
      F5textBox1.Focus();
      if (F5richTextBox3.Lines.Length == 0) {
       F5label_LINE4.Text = F5richTextBox3.Text.Substring(0, F5richTextBox3.SelectionStart).Split('\n').Length + " 行目";
      }else {
       F5label_LINE4.Text = F5richTextBox3.Text.Substring(0, F5richTextBox3.SelectionStart).Split('\n').Length + " 行目";
      }
     }
     private void F5textBox1_DoubleClick(object sender, EventArgs e){
      // The default button is Button2 (No). Yes writes back and closes, No closes without writing,
      // and Cancel leaves the form open.
      DialogResult result = MessageBox.Show("編集されたデータを元のデータ（右）に反映させますか？", "テキストの反映の有無", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
      if (result == DialogResult.Yes) {
       CloseCheck = true;
       // Strips every "\r", returning the text to the "\n"-only form it had before the constructor
       // widened it.
       F5textBox1.Text = F5textBox1.Text.Replace("\r", "");
       Form1.Form1Instance.F1richTextBox2 = F5textBox1.Text;
       Close();
      }else if (result == DialogResult.No) {
       CloseCheck = true;
       Close();
      } else {
       return;
      }
     }
     private void Form5_Load(object sender, EventArgs e){
      F5textBoxSea.Text = NCx2.Properties.Settings.Default.D_F5textBoxSea;
      F5textBoxRep.Text = NCx2.Properties.Settings.Default.D_F5textBoxRep;
     }
     /// <summary>
     /// Stores the search and replace strings in the settings object that Form5_Load reads them
     /// from.
     /// </summary>
     private void Form5_FormClosed(object sender, FormClosedEventArgs e){
      NCx2.Properties.Settings.Default.D_F5textBoxSea = F5textBoxSea.Text;
      NCx2.Properties.Settings.Default.D_F5textBoxRep = F5textBoxRep.Text;
     }
     private void Form5_FormClosing(object sender, FormClosingEventArgs e){
      // Skipped when the double-click handler already asked. Cancel sets e.Cancel so the form
      // stays open, and No lets it close without writing back.
      if (CloseCheck == false) {
       DialogResult result = MessageBox.Show("編集されたデータを元のデータ（右）に反映させますか？", "テキストの反映の有無", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2); 
       if (result == DialogResult.Yes) {        
        F5textBox1.Text = F5textBox1.Text.Replace("\r", "");
        Form1.Form1Instance.F1richTextBox2 = F5textBox1.Text;
       } else if (result == DialogResult.No) {
       } else if (result == DialogResult.Cancel) {
        e.Cancel = true;
       }
      }
     }
     private void Form5_SizeChanged(object sender, EventArgs e){
      // Height beyond 490 is shared equally by the three reference boxes. E.g. Height 640 gives
      // 150/3 = 50 extra, so each box is 165 tall and the second and third start at 249 and 429.
      // Below 490 the negative difference shrinks them, truncated toward zero.
      F5richTextBox1.Height = 115 + (this.Height - 490) / 3;
      F5richTextBox2.Height = F5richTextBox1.Height;
      F5richTextBox3.Height = F5richTextBox1.Height;
      F5richTextBox2.Top = 199 + (this.Height - 490) / 3;
      F5richTextBox3.Top = 329 + (this.Height - 490) / 3 * 2;
      F5label_LINE3.Top = 186 + (this.Height - 490) / 3;
      F5label_LINE4.Top = 316 + (this.Height - 490) / 3 * 2;
      // With the right-hand panel hidden, the edit box takes all width beyond 528.
      if (F5checkBoxHide2.Checked) {
       F5textBox1.Width = 508 + (this.Width -528);
      } else {
       // From 528 to 865 wide the layout keeps its designer positions. Below 528 only the edit box
       // narrows. Above 865 the extra width widens the edit box and shifts the right-hand panel
       // right, e.g. Width 965 gives an edit box 608 wide and reference boxes at Left 615.
       if (this.Width >= 528 && this.Width <= 865) {
        F5textBox1.Width = 508;
        F5richTextBox1.Left = 515;
        F5richTextBox2.Left = F5richTextBox1.Left;
        F5richTextBox3.Left = F5richTextBox1.Left;
        F5label_LINE2.Left = 530;
        F5label_LINE3.Left = F5label_LINE2.Left;
        F5label_LINE4.Left = F5label_LINE2.Left;
        label3.Left = 520;
        label4.Left = label3.Left;
        F5textBoxSea.Left = 559;
        F5textBoxRep.Left = F5textBoxSea.Left;
        button1.Left = 693;
        button2.Left = button1.Left;
        button3.Left = 780;
        label2.Left = 776;
       } else if (this.Width < 528) {
        F5textBox1.Width = 508 + (this.Width -528);
       } else if (this.Width > 865) {
        F5textBox1.Width = 508 + (this.Width -865);
        F5richTextBox1.Left = 515 + (this.Width -865);
        F5richTextBox2.Left = F5richTextBox1.Left;
        F5richTextBox3.Left = F5richTextBox1.Left;
        F5label_LINE2.Left = 530 + (this.Width -865);
        F5label_LINE3.Left = F5label_LINE2.Left;
        F5label_LINE4.Left = F5label_LINE2.Left;
        label3.Left = 520 + (this.Width -865);
        label4.Left = label3.Left;
        F5textBoxSea.Left = 559 + (this.Width -865);
        F5textBoxRep.Left = F5textBoxSea.Left;
        button1.Left = 693 + (this.Width -865);
        button2.Left = button1.Left;
        button3.Left = 780 + (this.Width -865);
        label2.Left = 776 + (this.Width -865);
       }
      }
      // The hide checkbox is only offered when the window is not maximized, since hiding resizes
      // the form to a fixed width.
      if (this.WindowState == FormWindowState.Maximized) {
       F5checkBoxHide2.Visible = false;
      } else {
       F5checkBoxHide2.Visible = true;
      }
     }
     private void getLine1(){
      if (F5textBox1.Lines.Length == 0) {
       F5label_LINE1.Text = F5textBox1.Text.Substring(0, F5textBox1.SelectionStart).Split('\n').Length + " 行目 / " + (F5textBox1.Lines.Length + 1) + " 行";
      }else {
       F5label_LINE1.Text = F5textBox1.Text.Substring(0, F5textBox1.SelectionStart).Split('\n').Length + " 行目 / " + F5textBox1.Lines.Length + " 行";
      }
      // Makes the next search start from wherever the user last clicked or typed.
      findStartIndex = F5textBox1.SelectionStart;
     }
     private void getLine2(){
      if (F5richTextBox1.Lines.Length == 0) {
       F5label_LINE2.Text = F5richTextBox1.Text.Substring(0, F5richTextBox1.SelectionStart).Split('\n').Length + " 行目";
      }else {
       F5label_LINE2.Text = F5richTextBox1.Text.Substring(0, F5richTextBox1.SelectionStart).Split('\n').Length + " 行目";
      }
     }
     private void getLine3(){
      if (F5richTextBox2.Lines.Length == 0) {
       F5label_LINE3.Text = F5richTextBox2.Text.Substring(0, F5richTextBox2.SelectionStart).Split('\n').Length + " 行目";
      }else {
       F5label_LINE3.Text = F5richTextBox2.Text.Substring(0, F5richTextBox2.SelectionStart).Split('\n').Length + " 行目";
      }
     }
     private void getLine4(){
      if (F5richTextBox3.Lines.Length == 0) {
       F5label_LINE4.Text = F5richTextBox3.Text.Substring(0, F5richTextBox3.SelectionStart).Split('\n').Length + " 行目";
      }else {
       F5label_LINE4.Text = F5richTextBox3.Text.Substring(0, F5richTextBox3.SelectionStart).Split('\n').Length + " 行目";
      }
     }
     private void F5richTextBox1_KeyUp(object sender, KeyEventArgs e){
      getLine2();
     }
     private void F5richTextBox1_Click(object sender, EventArgs e){
      getLine2();
     }
     private void F5richTextBox2_KeyUp(object sender, KeyEventArgs e){
      getLine3();
     }
     private void F5richTextBox2_Click(object sender, EventArgs e){
      getLine3();
     }
     private void F5richTextBox3_KeyUp(object sender, KeyEventArgs e){
      getLine4();
     }
     private void F5richTextBox3_Click(object sender, EventArgs e){
      getLine4();
     }
     private void F5textBox1_KeyUp(object sender, KeyEventArgs e){
      getLine1();
     }
     private void F5textBox1_Click(object sender, EventArgs e){
      getLine1();
     }
     private void button1_Click(object sender, EventArgs e){
      // Searching or replacing needs both some text and a non-empty search string; all three
      // buttons return silently otherwise.
      if (F5textBox1.Text == "" || F5textBoxSea.Text == "") return;
      NC_Search(F5textBox1.Text, F5textBoxSea.Text);
     }
     private void button2_Click(object sender, EventArgs e){
      if (F5textBox1.Text == "" || F5textBoxSea.Text == "") return;
      NC_Replace(F5textBox1.Text, F5textBoxSea.Text, F5textBoxRep.Text);
     }
     private void button3_Click(object sender, EventArgs e){
      if (F5textBox1.Text == "" || F5textBoxSea.Text == "") return;
      NC_ReplaceAll(F5textBox1.Text, F5textBoxSea.Text, F5textBoxRep.Text);
     }
     private void NC_Search(string NC_text, string T_Search){
      int n = T_Search.Length;
      // Replace-all or manual edits can shorten the text below a stored start position. Clamping
      // keeps IndexOf from throwing.
      if (findStartIndex > NC_text.Length) findStartIndex = NC_text.Length;
      findPoint = NC_text.IndexOf(T_Search, findStartIndex);
      if (findPoint == -1) {
       // If removing the search string changes the length, it occurs somewhere before the start
       // point, so the message says the end was reached and the search wraps. Otherwise it says
       // not found. Either way the next search starts from index 0.
       if (NC_text.Length != (NC_text.Replace(T_Search, "")).Length && findStartIndex != 0) {
        MessageBox.Show(T_Search + " を最後まで検索しました。\n（最初に戻ります。）");
       } else {
        MessageBox.Show(T_Search + " は見つかりませんでした。");
       }
       findStartIndex = 0;
      } else {
       F5textBox1.Select(findPoint, n);
       F5textBox1.ScrollToCaret();
       // Moving past the match lets repeated clicks step through successive occurrences.
       findStartIndex = findPoint + n;
       F5textBox1.Focus();
       // The line shown is that of the match's end, counted the same way as in getLine1.
       F5label_LINE1.Text = F5textBox1.Text.Substring(0, findStartIndex).Split('\n').Length + " 行目 / " + F5textBox1.Lines.Length + " 行";
      }
     }
     private void NC_Replace(string NC_text, string T_Search, string T_Replace){
      // Acts only when the selected text is exactly the search string, as after a successful
      // search. Otherwise the click does nothing.
      if (F5textBox1.SelectedText != T_Search) return;
      findPoint = F5textBox1.SelectionStart;
      NC_text = NC_text.Remove(findPoint, T_Search.Length);
      F5textBox1.Text = NC_text.Insert(findPoint, T_Replace);
      F5textBox1.Select(findPoint, T_Replace.Length);
      // E.g. "aXb" with "X" selected at 1 and replacement "YY" becomes "aYYb", with 1..3 selected
      // and the next search starting at 3, so a replacement containing the search string is not
      // matched again at once.
      findStartIndex = findPoint + T_Replace.Length;
      // Reassigning Text moves the view, so the caret is scrolled back into view.
      F5textBox1.ScrollToCaret();
      F5textBox1.Focus();
     }
     private void NC_ReplaceAll(string NC_text, string T_Search, string T_Replace){      
      // The count is the characters removed divided by the search length, e.g. "abab" with "ab"
      // gives (4 - 0) / 2 = 2 non-overlapping occurrences.
      int cntMax = (NC_text.Length - NC_text.Replace(T_Search, "").Length) / T_Search.Length;
      if (cntMax <= 0) {
       MessageBox.Show(T_Search + "\nは見つかりませんでした。");
       return;
      }else {
       F5textBox1.Text = NC_text.Replace(T_Search, T_Replace);
       MessageBox.Show(T_Search + " を合計 " + cntMax + " 個\n" + T_Replace + " に置換しました。");
      }
     }
     private void F5checkBoxHide2_CheckedChanged(object sender, EventArgs e){
      if (F5checkBoxHide2.Checked) {
       F5checkBoxHide2.ForeColor = Color.OrangeRed;
       // Changing Width raises SizeChanged. Because Checked is already updated, the layout there
       // widens the edit box and leaves the hidden panel alone.
       this.Width = 528;
       F5richTextBox1.Visible = false;
       F5richTextBox2.Visible = false;
       F5richTextBox3.Visible = false;
       F5label_LINE2.Visible = false;
       F5label_LINE3.Visible = false;
       F5label_LINE4.Visible = false;
       label3.Visible = false;
       label4.Visible = false;
       F5textBoxSea.Visible = false;
       F5textBoxRep.Visible = false;
       button1.Visible = false;
       button2.Visible = false;
       button3.Visible = false;
       label2.Visible = false;
      } else {
       F5checkBoxHide2.ForeColor = Color.Gray;
       // Restoring 865 width makes SizeChanged put the panel back at its designer positions.
       this.Width = 865;
       F5richTextBox1.Visible = true;
       F5richTextBox2.Visible = true;
       F5richTextBox3.Visible = true;
       F5label_LINE2.Visible = true;
       F5label_LINE3.Visible = true;
       F5label_LINE4.Visible = true;
       label3.Visible = true;
       label4.Visible = true;
       F5textBoxSea.Visible = true;
       F5textBoxRep.Visible = true;
       button1.Visible = true;
       button2.Visible = true;
       button3.Visible = true;
       label2.Visible = true;
      }
     }
 ///<summary>
 /// 必要なデザイナ変数です。
 ///</summary>
 private System.ComponentModel.IContainer components = null;
 ///<summary>
 /// 使用中のリソースすべてをクリーンアップします。
 ///</summary>
 protected override void Dispose( bool disposing ) {
  // Disposes the container holding the tooltip before the base form releases its own resources.
  if(disposing && components != null){
   components.Dispose();
  }
  base.Dispose( disposing );
 }
 ///<summary>
 /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
 /// コード エディタで変更しないでください。
 ///</summary>
 private void InitializeComponent() {
   this.components = new System.ComponentModel.Container();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form5));
   this.F5richTextBox1 = new System.Windows.Forms.RichTextBox();
   this.F5richTextBox2 = new System.Windows.Forms.RichTextBox();
   this.F5richTextBox3 = new System.Windows.Forms.RichTextBox();
   this.label1 = new System.Windows.Forms.Label();
   this.F5textBox1 = new System.Windows.Forms.TextBox();
   this.label2 = new System.Windows.Forms.Label();
   this.F5label_LINE4 = new System.Windows.Forms.Label();
   this.F5label_LINE3 = new System.Windows.Forms.Label();
   this.F5label_LINE2 = new System.Windows.Forms.Label();
   this.F5label_LINE1 = new System.Windows.Forms.Label();
   this.button3 = new System.Windows.Forms.Button();
   this.button2 = new System.Windows.Forms.Button();
   this.button1 = new System.Windows.Forms.Button();
   this.F5textBoxRep = new System.Windows.Forms.TextBox();
   this.F5textBoxSea = new System.Windows.Forms.TextBox();
   this.label4 = new System.Windows.Forms.Label();
   this.label3 = new System.Windows.Forms.Label();
   this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
   this.F5checkBoxHide2 = new System.Windows.Forms.CheckBox();
   this.SuspendLayout();
   // 
   // F5richTextBox1
   // 
   this.F5richTextBox1.BackColor = System.Drawing.SystemColors.ControlLight;
   this.F5richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.F5richTextBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.F5richTextBox1.Location = new System.Drawing.Point(515, 70);
   this.F5richTextBox1.Name = "F5richTextBox1";
   this.F5richTextBox1.ReadOnly = true;
   this.F5richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
   this.F5richTextBox1.Size = new System.Drawing.Size(330, 115);
   this.F5richTextBox1.TabIndex = 11;
   this.F5richTextBox1.Text = "";
   this.F5richTextBox1.Click += new System.EventHandler(this.F5richTextBox1_Click);
   this.F5richTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F5richTextBox1_KeyUp);
   // 
   // F5richTextBox2
   // 
   this.F5richTextBox2.BackColor = System.Drawing.SystemColors.ControlLight;
   this.F5richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.F5richTextBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.F5richTextBox2.Location = new System.Drawing.Point(515, 199);
   this.F5richTextBox2.Name = "F5richTextBox2";
   this.F5richTextBox2.ReadOnly = true;
   this.F5richTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
   this.F5richTextBox2.Size = new System.Drawing.Size(330, 115);
   this.F5richTextBox2.TabIndex = 10;
   this.F5richTextBox2.Text = "";
   this.F5richTextBox2.Click += new System.EventHandler(this.F5richTextBox2_Click);
   this.F5richTextBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F5richTextBox2_KeyUp);
   // 
   // F5richTextBox3
   // 
   this.F5richTextBox3.BackColor = System.Drawing.SystemColors.ControlLight;
   this.F5richTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
   this.F5richTextBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.F5richTextBox3.Location = new System.Drawing.Point(515, 329);
   this.F5richTextBox3.Name = "F5richTextBox3";
   this.F5richTextBox3.ReadOnly = true;
   this.F5richTextBox3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
   this.F5richTextBox3.Size = new System.Drawing.Size(330, 115);
   this.F5richTextBox3.TabIndex = 9;
   this.F5richTextBox3.Text = "";
   this.F5richTextBox3.Click += new System.EventHandler(this.F5richTextBox3_Click);
   this.F5richTextBox3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F5richTextBox3_KeyUp);
   // 
   // label1
   // 
   this.label1.AutoSize = true;
   this.label1.Location = new System.Drawing.Point(346, 7);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(105, 12);
   this.label1.TabIndex = 8;
   this.label1.Text = "↓編集用データ領域";
   // 
   // F5textBox1
   // 
   this.F5textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
   this.F5textBox1.BackColor = System.Drawing.Color.Black;
   this.F5textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.F5textBox1.ForeColor = System.Drawing.Color.White;
   this.F5textBox1.Location = new System.Drawing.Point(3, 22);
   this.F5textBox1.MaxLength = 0;
   this.F5textBox1.Multiline = true;
   this.F5textBox1.Name = "F5textBox1";
   this.F5textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
   this.F5textBox1.Size = new System.Drawing.Size(508, 422);
   this.F5textBox1.TabIndex = 7;
   this.F5textBox1.Click += new System.EventHandler(this.F5textBox1_Click);
   this.F5textBox1.DoubleClick += new System.EventHandler(this.F5textBox1_DoubleClick);
   this.F5textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F5textBox1_KeyUp);
   // 
   // label2
   // 
   this.label2.AutoSize = true;
   this.label2.ForeColor = System.Drawing.Color.Blue;
   this.label2.Location = new System.Drawing.Point(776, 55);
   this.label2.Name = "label2";
   this.label2.Size = new System.Drawing.Size(69, 12);
   this.label2.TabIndex = 12;
   this.label2.Text = "↓参照データ";
   // 
   // F5label_LINE4
   // 
   this.F5label_LINE4.AutoSize = true;
   this.F5label_LINE4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
   this.F5label_LINE4.Location = new System.Drawing.Point(530, 316);
   this.F5label_LINE4.Name = "F5label_LINE4";
   this.F5label_LINE4.Size = new System.Drawing.Size(39, 12);
   this.F5label_LINE4.TabIndex = 16;
   this.F5label_LINE4.Text = "1 行目";
   // 
   // F5label_LINE3
   // 
   this.F5label_LINE3.AutoSize = true;
   this.F5label_LINE3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
   this.F5label_LINE3.Location = new System.Drawing.Point(530, 186);
   this.F5label_LINE3.Name = "F5label_LINE3";
   this.F5label_LINE3.Size = new System.Drawing.Size(39, 12);
   this.F5label_LINE3.TabIndex = 15;
   this.F5label_LINE3.Text = "1 行目";
   // 
   // F5label_LINE2
   // 
   this.F5label_LINE2.AutoSize = true;
   this.F5label_LINE2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
   this.F5label_LINE2.Location = new System.Drawing.Point(530, 56);
   this.F5label_LINE2.Name = "F5label_LINE2";
   this.F5label_LINE2.Size = new System.Drawing.Size(39, 12);
   this.F5label_LINE2.TabIndex = 13;
   this.F5label_LINE2.Text = "1 行目";
   // 
   // F5label_LINE1
   // 
   this.F5label_LINE1.AutoSize = true;
   this.F5label_LINE1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
   this.F5label_LINE1.Location = new System.Drawing.Point(12, 7);
   this.F5label_LINE1.Name = "F5label_LINE1";
   this.F5label_LINE1.Size = new System.Drawing.Size(39, 12);
   this.F5label_LINE1.TabIndex = 14;
   this.F5label_LINE1.Text = "1 行目";
   // 
   // button3
   // 
   this.button3.Location = new System.Drawing.Point(780, 27);
   this.button3.Name = "button3";
   this.button3.Size = new System.Drawing.Size(62, 19);
   this.button3.TabIndex = 23;
   this.button3.Text = "全て置換";
   this.toolTip1.SetToolTip(this.button3, "検索の文字列を\r\n置換後の文字列に\r\n全て置換します");
   this.button3.UseVisualStyleBackColor = true;
   this.button3.Click += new System.EventHandler(this.button3_Click);
   // 
   // button2
   // 
   this.button2.Location = new System.Drawing.Point(693, 27);
   this.button2.Name = "button2";
   this.button2.Size = new System.Drawing.Size(70, 19);
   this.button2.TabIndex = 21;
   this.button2.Text = "に置換";
   this.toolTip1.SetToolTip(this.button2, "検索する文字列が選択されている場合\r\n置換後の文字列に置換します。");
   this.button2.UseVisualStyleBackColor = true;
   this.button2.Click += new System.EventHandler(this.button2_Click);
   // 
   // button1
   // 
   this.button1.Location = new System.Drawing.Point(693, 5);
   this.button1.Name = "button1";
   this.button1.Size = new System.Drawing.Size(149, 19);
   this.button1.TabIndex = 22;
   this.button1.Text = "をカーソル位置から検索";
   this.toolTip1.SetToolTip(this.button1, "カーソルの位置から下へ\r\n文字列を検索します。");
   this.button1.UseVisualStyleBackColor = true;
   this.button1.Click += new System.EventHandler(this.button1_Click);
   // 
   // F5textBoxRep
   // 
   this.F5textBoxRep.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.F5textBoxRep.Location = new System.Drawing.Point(559, 27);
   this.F5textBoxRep.Name = "F5textBoxRep";
   this.F5textBoxRep.Size = new System.Drawing.Size(130, 19);
   this.F5textBoxRep.TabIndex = 20;
   this.F5textBoxRep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
   this.toolTip1.SetToolTip(this.F5textBoxRep, "置換後の文字列を入力して下さい");
   // 
   // F5textBoxSea
   // 
   this.F5textBoxSea.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
   this.F5textBoxSea.Location = new System.Drawing.Point(559, 5);
   this.F5textBoxSea.Name = "F5textBoxSea";
   this.F5textBoxSea.Size = new System.Drawing.Size(130, 19);
   this.F5textBoxSea.TabIndex = 19;
   this.F5textBoxSea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
   this.toolTip1.SetToolTip(this.F5textBoxSea, "検索する文字列を入力して下さい");
   // 
   // label4
   // 
   this.label4.AutoSize = true;
   this.label4.Location = new System.Drawing.Point(520, 30);
   this.label4.Name = "label4";
   this.label4.Size = new System.Drawing.Size(39, 12);
   this.label4.TabIndex = 18;
   this.label4.Text = "置換 ：";
   // 
   // label3
   // 
   this.label3.AutoSize = true;
   this.label3.Location = new System.Drawing.Point(520, 8);
   this.label3.Name = "label3";
   this.label3.Size = new System.Drawing.Size(39, 12);
   this.label3.TabIndex = 17;
   this.label3.Text = "検索 ：";
   // 
   // F5checkBoxHide2
   // 
   this.F5checkBoxHide2.AutoSize = true;
   this.F5checkBoxHide2.ForeColor = System.Drawing.Color.Gray;
   this.F5checkBoxHide2.Location = new System.Drawing.Point(463, 6);
   this.F5checkBoxHide2.Name = "F5checkBoxHide2";
   this.F5checkBoxHide2.Size = new System.Drawing.Size(48, 16);
   this.F5checkBoxHide2.TabIndex = 31;
   this.F5checkBoxHide2.Text = "隠→";
   this.F5checkBoxHide2.UseVisualStyleBackColor = true;
   this.F5checkBoxHide2.CheckedChanged += new System.EventHandler(this.F5checkBoxHide2_CheckedChanged);
   // 
   // Form5
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.ClientSize = new System.Drawing.Size(849, 451);
   this.Controls.Add(this.F5checkBoxHide2);
   this.Controls.Add(this.button3);
   this.Controls.Add(this.button2);
   this.Controls.Add(this.button1);
   this.Controls.Add(this.F5textBoxRep);
   this.Controls.Add(this.F5textBoxSea);
   this.Controls.Add(this.label4);
   this.Controls.Add(this.label3);
   this.Controls.Add(this.F5label_LINE4);
   this.Controls.Add(this.F5label_LINE3);
   this.Controls.Add(this.F5label_LINE2);
   this.Controls.Add(this.F5label_LINE1);
   this.Controls.Add(this.label2);
   this.Controls.Add(this.F5richTextBox1);
   this.Controls.Add(this.F5richTextBox2);
   this.Controls.Add(this.F5richTextBox3);
   this.Controls.Add(this.label1);
   this.Controls.Add(this.F5textBox1);
   this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
   this.MinimizeBox = false;
   this.Name = "Form5";
   this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
   this.Text = "右側テキスト 編集　(編集用データ領域をダブルクリックしてもダイアログが閉じます。)";
   this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form5_FormClosing);
   this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form5_FormClosed);
   this.Load += new System.EventHandler(this.Form5_Load);
   this.SizeChanged += new System.EventHandler(this.Form5_SizeChanged);
   this.ResumeLayout(false);
   this.PerformLayout();

 }
}

}
