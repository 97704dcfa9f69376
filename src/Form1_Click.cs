/*
 * Handles check-box, double-click and menu events on the main form, and holds point transform
 * helpers and a batch transform of NC program text. The mode check box swaps five parameter boxes
 * with two sets of values stored in application settings, so each machine family keeps its own
 * entries. Double-clicking either text area, or choosing an edit menu item, closes any open helper
 * window and opens a new one; holding Shift or Ctrl opens Form4 instead. The transform button
 * checks every parameter box and resets bad entries. It then passes the program text through
 * optional offset, arc-splitting and copy steps and writes the result into richTextBox2.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;
using NCx2;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Toggles between the Mitsubishi and Sodick parameter sets. The unsuffixed settings keys
        /// hold the Mitsubishi-side values and the _So keys hold the Sodick-side values, and the
        /// two branches exchange the box contents with them. CheckedChanged fires only when the
        /// state actually changes, so each run saves the outgoing set and loads the other one.
        /// </summary>
        private void F12_checkBox_MorS_CheckedChanged(object sender, EventArgs e)
        {
            if (F12_checkBox_MorS.Checked)
            {
                //三菱系
                label41.Text = "Eパック(E)";
                label196.Text = "径補正(H1)" + " =";
                F12_checkBox_MorS.Text = "三菱系";
                // The FeedON box is forced checked and shown in Mitsubishi mode, and forced
                // unchecked and hidden in Sodick mode, so switching modes always overrides the
                // user's last choice.
                F12_checkBox_FeedON.Checked = true;
                F12_checkBox_FeedON.Visible = true;
                //
                //値の入れ替え
                //
                NCx2.Properties.Settings.Default.D_textBoxEPack01_So = this.textBoxEPack01.Text;
                NCx2.Properties.Settings.Default.D_textBoxEPack02_So = this.textBoxEPack02.Text;
                NCx2.Properties.Settings.Default.D_textBoxWireOffset_So = this.textBoxWireOffset.Text;
                NCx2.Properties.Settings.Default.D_textBox_hetter2_So = this.textBox_hetter2.Text;
                NCx2.Properties.Settings.Default.D_textBox_futter2_So = this.textBox_futter2.Text;
                this.textBoxEPack01.Text = NCx2.Properties.Settings.Default.D_textBoxEPack01;
                this.textBoxEPack02.Text = NCx2.Properties.Settings.Default.D_textBoxEPack02;
                this.textBoxWireOffset.Text = NCx2.Properties.Settings.Default.D_textBoxWireOffset;
                this.textBox_hetter2.Text = NCx2.Properties.Settings.Default.D_textBox_hetter2;
                this.textBox_futter2.Text = NCx2.Properties.Settings.Default.D_textBox_futter2;
            }
            else
            {
                //sodick
                label41.Text = "ｺﾝﾃﾞｼｮﾆﾝｸﾞ(C)";
                label196.Text = "径補正(H)" + "  =";
                F12_checkBox_MorS.Text = "Sodick系";
                F12_checkBox_FeedON.Checked = false;
                F12_checkBox_FeedON.Visible = false;
                //
                //値の入れ替え
                //
                NCx2.Properties.Settings.Default.D_textBoxEPack01 = this.textBoxEPack01.Text;
                NCx2.Properties.Settings.Default.D_textBoxEPack02 = this.textBoxEPack02.Text;
                NCx2.Properties.Settings.Default.D_textBoxWireOffset = this.textBoxWireOffset.Text;
                NCx2.Properties.Settings.Default.D_textBox_hetter2 = this.textBox_hetter2.Text;
                NCx2.Properties.Settings.Default.D_textBox_futter2 = this.textBox_futter2.Text;
                this.textBoxEPack01.Text = NCx2.Properties.Settings.Default.D_textBoxEPack01_So;
                this.textBoxEPack02.Text = NCx2.Properties.Settings.Default.D_textBoxEPack02_So;
                this.textBoxWireOffset.Text = NCx2.Properties.Settings.Default.D_textBoxWireOffset_So;
                this.textBox_hetter2.Text = NCx2.Properties.Settings.Default.D_textBox_hetter2_So;
                this.textBox_futter2.Text = NCx2.Properties.Settings.Default.D_textBox_futter2_So;
            }
        }

   


        //Form2
        private void richTextBox1_DoubleClick(object sender, EventArgs e)
        {
            // ModifierKeys is read when the double-click is handled. Shift, Ctrl or both select
            // Form4; no modifier selects Form2.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift || (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                // A value of 1 tags the request as coming from the first text area, and the
                // second-area handlers write 2. It is written before Form4 is constructed.
                NCx2.Properties.Settings.Default.D_F1TextChoiceNum = 1;
                // Close disposes a shown modeless form, so the IsDisposed test below passes and a
                // fresh Form4 is built each time. When form4 is still null, the null test builds
                // the first one.
                if (form4 != null) form4.Close();//すでに存在したら閉じる
                // The tab index setting is reset to 0 on every opening, whatever tab was last
                // used.
                NCx2.Properties.Settings.Default.D_F4tabControl1 = 0;
                Form1Instance = this;
                if (form4 == null || form4.IsDisposed)
                {
                    form4 = new NCx2.Form4();
                    form4.Show();
                }
                form4.Activate();
                // The window state is applied after Show and Activate and comes from the saved
                // D_Form4_SizeMaximum flag, not from the state of the window that was just closed.
                if (NCx2.Properties.Settings.Default.D_Form4_SizeMaximum)
                {
                    //最大化-最大
                    form4.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    //元のサイズ
                    form4.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                // Same close-then-recreate pattern as for Form4, so a double-click always yields a
                // new Form2 rather than reusing the old window.
                if (form2 != null) form2.Close();//すでに存在したら閉じる
                Form1Instance = this;
                if (form2 == null || form2.IsDisposed)
                {
                    form2 = new Form2();
                    form2.Show();
                }
                form2.Activate();
            }
        }
        /// <summary>
        /// Mirrors richTextBox1_DoubleClick step for step: choice number 1 with a modifier key and
        /// Form4, otherwise Form2.
        /// </summary>
        private void TextBox1_DoubleClick(object sender, EventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift || (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                NCx2.Properties.Settings.Default.D_F1TextChoiceNum = 1;
                if (form4 != null) form4.Close();//すでに存在したら閉じる
                NCx2.Properties.Settings.Default.D_F4tabControl1 = 0;
                Form1Instance = this;
                if (form4 == null || form4.IsDisposed)
                {
                    form4 = new NCx2.Form4();
                    form4.Show();
                }
                form4.Activate();
                if (NCx2.Properties.Settings.Default.D_Form4_SizeMaximum)
                {
                    //最大化-最大
                    form4.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    //元のサイズ
                    form4.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                if (form2 != null) form2.Close();//すでに存在したら閉じる
                Form1Instance = this;
                if (form2 == null || form2.IsDisposed)
                {
                    form2 = new Form2();
                    form2.Show();
                }
                form2.Activate();
            }
        }
        //Form5
        private void richTextBox2_DoubleClick(object sender, EventArgs e)
        {
            // Second text area: the choice number is 2, and without a modifier Form5 opens instead
            // of Form2.
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift || (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                NCx2.Properties.Settings.Default.D_F1TextChoiceNum = 2;
                if (form4 != null) form4.Close();//すでに存在したら閉じる
                NCx2.Properties.Settings.Default.D_F4tabControl1 = 0;
                Form1Instance = this;
                if (form4 == null || form4.IsDisposed)
                {
                    form4 = new NCx2.Form4();
                    form4.Show();
                }
                form4.Activate();
                if (NCx2.Properties.Settings.Default.D_Form4_SizeMaximum)
                {
                    //最大化-最大
                    form4.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    //元のサイズ
                    form4.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                if (form5 != null) form5.Close();//すでに存在したら閉じる
                Form1Instance = this;
                if (form5 == null || form5.IsDisposed)
                {
                    form5 = new Form5();
                    form5.Show();
                }
                form5.Activate();
            }
        }

        /// <summary>
        /// Mirrors richTextBox2_DoubleClick: choice number 2 with Form4 when Shift or Ctrl is held,
        /// otherwise Form5.
        /// </summary>
        private void TextBox2_DoubleClick(object sender, EventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift || (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                NCx2.Properties.Settings.Default.D_F1TextChoiceNum = 2;
                if (form4 != null) form4.Close();//すでに存在したら閉じる
                NCx2.Properties.Settings.Default.D_F4tabControl1 = 0;
                Form1Instance = this;
                if (form4 == null || form4.IsDisposed)
                {
                    form4 = new NCx2.Form4();
                    form4.Show();
                }
                form4.Activate();
                if (NCx2.Properties.Settings.Default.D_Form4_SizeMaximum)
                {
                    //最大化-最大
                    form4.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    //元のサイズ
                    form4.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                if (form5 != null) form5.Close();//すでに存在したら閉じる
                Form1Instance = this;
                if (form5 == null || form5.IsDisposed)
                {
                    form5 = new Form5();
                    form5.Show();
                }
                form5.Activate();
            }
        }
        /// <summary>
        /// Menu route to Form2 with no modifier check. It sets Form1Instance and recreates the
        /// window in the same way as the double-click handlers.
        /// </summary>
        private void 編集ウインドウToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (form2 != null) form2.Close();//すでに存在したら閉じる
            Form1Instance = this;
            if (form2 == null || form2.IsDisposed)
            {
                form2 = new Form2();
                form2.Show();
            }
            form2.Activate();
        }
        /// <summary>
        /// Menu route to Form5, the same as the no-modifier branch of the second text area
        /// handlers.
        /// </summary>
        private void 編集ウインドウToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (form5 != null) form5.Close();//すでに存在したら閉じる
            Form1Instance = this;
            if (form5 == null || form5.IsDisposed)
            {
                form5 = new Form5();
                form5.Show();
            }
            form5.Activate();
        }


        //アフィン変換（x,y,z座標） 
        //[Px,Py,Pz] 座標点
        //[Mx,My,Mz]  Moveの移動量
        //[Sx,Sy,Sz]　拡大（縮小）率の倍率
        //[Rx,Ry,Rz] x軸中心での回転量
        private void PointAffine_move(ref float Px, ref float Py, ref float Pz, float Mx, float My, float Mz)
        {
            // Adds each offset to its coordinate, for example (1,2,3) moved by (10,0,-1) becomes
            // (11,2,2).
            float a = Px;
            float b = Py;
            float c = Pz;
            Px = (a + Mx);
            Py = (b + My);
            Pz = (c + Mz);
        }
        /// <summary>
        /// Multiplies each coordinate by its own factor, for example (1,2,3) scaled by (2,2,1)
        /// becomes (2,4,3). A negative factor also mirrors that axis.
        /// </summary>
        private void PointAffine_zoom(ref float Px, ref float Py, ref float Pz, float Sx, float Sy, float Sz)
        {
            float a = Px;
            float b = Py;
            float c = Pz;
            Px = (Sx * a);
            Py = (Sy * b);
            Pz = (Sz * c);
        }
        private void PointAffine_Xrote(ref float Px, ref float Py, ref float Pz, float Rx)
        {
            //下の行列の計算
            //((1,0,0)(0,cosX,-sinX)(0,sinX,cosX)) * ([Px]
            //                                        [Py]
            //                                        [Pz])
            float a = Px;
            // The original values are kept in a, b and c because Py is overwritten before Pz is
            // computed from the old Py.
            float b = Py;
            float c = Pz;
            float e, i, n, s;
            // Angles are in degrees and are converted to radians. For Rx = 90, e and s are about
            // 0, i is -1 and n is 1.
            e = (float)Math.Cos(Rx * (Math.PI / 180));
            i = -1 * (float)Math.Sin(Rx * (Math.PI / 180));
            n = (float)Math.Sin(Rx * (Math.PI / 180));
            s = (float)Math.Cos(Rx * (Math.PI / 180));
            //上の行列の計算

            Px = a;
            // Px is unchanged. With Rx = 90 the point (0,1,0) gives Py = 0*1 + (-1)*0 = 0 and Pz =
            // 1*1 + 0*0 = 1, so it ends at (0,0,1).
            Py = (e * b + i * c);
            Pz = (n * b + s * c);
        }
        private void PointAffine_Yrote(ref float Px, ref float Py, ref float Pz, float Ry)
        {
            //下の行列の計算
            //((cosY,0,sinY)(0,1,0),(-sinY,0,cosY)) * ([Px]
            //                                         [Py]
            //                                         [Pz])
            float a = Px;
            // Px is replaced first and Pz still needs the old Px, so the originals are copied.
            float b = Py;
            float c = Pz;
            float e, i, n, s;
            // For Ry = 90, i is 1 and n is -1, so (1,0,0) becomes (0,0,-1) and Y stays as it is.
            e = (float)Math.Cos(Ry * (Math.PI / 180));
            i = (float)Math.Sin(Ry * (Math.PI / 180));
            n = -1 * (float)Math.Sin(Ry * (Math.PI / 180));
            s = (float)Math.Cos(Ry * (Math.PI / 180));
            //上の行列の計算

            Px = (e * a + i * c);
            Py = b;
            Pz = (n * a + s * c);
        }
        private void PointAffine_Zrote(ref float Px, ref float Py, ref float Pz, float Rz)
        {
            //下の行列の計算
            //((cosZ,-sinZ,0)(sinZ,cosZ,0)(0,0,1)) * ([Px]
            //                                        [Py]
            //                                        [Pz])
            float a = Px;
            // Px is replaced before Py is computed from the old Px, so the originals are copied.
            float b = Py;
            float c = Pz;
            float e, i, n, s;
            // For Rz = 90, (1,0,0) becomes (cos90, sin90, 0), which is about (0,1,0); Z is
            // untouched.
            e = (float)Math.Cos(Rz * (Math.PI / 180));
            i = -1 * (float)Math.Sin(Rz * (Math.PI / 180));
            n = (float)Math.Sin(Rz * (Math.PI / 180));
            s = (float)Math.Cos(Rz * (Math.PI / 180));
            //上の行列の計算

            Px = (e * a + i * b);
            Py = (n * a + s * b);
            Pz = c;
        }
        private void PointSymmetry(  ref float Px,ref float Py,ref float Pz, int XYZAxis)
        {
            // The code is 1 to negate Z and 2 to negate X; any other value, including 0 or a
            // negative number, negates Y.
            if(XYZAxis == 1)
            {
                //z軸に対称移動
                Pz = (-1)*Pz;
            }else if(XYZAxis == 2)
            {
                //x軸に対称移動
                Px = (-1) * Px;
            }
            else
            {
                //y軸に対称移動
                Py = (-1) * Py;
            }
        }



        /// <summary>
        /// Transforms the NC program text using the F115 parameter boxes and writes the result to
        /// richTextBox2. checkBox1 selects the source: unchecked uses richTextBox1, checked uses
        /// richTextBox2. The order is input checks, offset, arc splitting, then copies or a single
        /// transform.
        /// </summary>
        private void button42_Click(object sender, EventArgs e)
        {
            //GUIから入力箇所
            if (richTextBox1.Text == "" && !checkBox1.Checked) return;//Click Textbox
            // Each return is tied to the selected source, so an empty box that is not selected
            // does not stop the run.
            if (richTextBox2.Text == "" && checkBox1.Checked) return;//Incline　X,Y,Z Textbox
            // This runs before CAM_text is read below, so anything it changes affects the text
            // that is checked and transformed.
            LineCheckAndTextCopy();
            //
            string str_, str_ini;
            str_ = "";
            str_ini = "";
            // The DXF check is skipped when checkBox1 is checked. Any case-sensitive match of
            // SECTION, HEADER or ENTITIES anywhere in the text aborts the run.
            if (!checkBox1.Checked)
            {
                //dxfファイル判別
                if (Regex.Match(CAM_text, @"(SECTION|HEADER|ENTITIES)").Success)
                {
                    MessageBox.Show("SECTION　HEADER　ENTITIES　が含まれいます。dxfファイルかな");
                    return;
                }
            }
            //
            //エラー・安全機能
            //
            float floPBx, floPBy, floPBz,
              floPMx, floPMy, floPMz,
              floPSx, floPSy, floPSz,
              floPRx, floPRy, floPRz;

            // Each try block uses float.Parse, with the current culture, as the numeric test. On
            // success the box text is rewritten through numerical_check. On failure the catch
            // shows a message and writes a default back into the box, and the run continues with
            // that default.
            try
            {
                floPBx = float.Parse(F115textBoxPBx.Text);//回転基準点x
                //表記の変換
                F115textBoxPBx.Text = numerical_check(1, F115textBoxPBx.Text.ToString());
            }
            catch
            {
                //エラー
                MessageBox.Show("回転基準点Xに\n" + "数値を入力してください");
                // Base point and movement boxes fall back to "0".
                F115textBoxPBx.Text = "0";
            }
            try
            {
                floPBy = float.Parse(F115textBoxPBy.Text);//回転基準点Y
                F115textBoxPBy.Text = numerical_check(1, F115textBoxPBy.Text.ToString());
            }
            catch
            {
                //エラー
                MessageBox.Show("回転基準点Yに\n" + "数値を入力してください");
                F115textBoxPBy.Text = "0";
            }
            try
            {
                floPBz = float.Parse(F115textBoxPBz.Text);//回転基準点Z
                F115textBoxPBz.Text = numerical_check(1, F115textBoxPBz.Text.ToString());
            }
            catch
            {
                //エラー
                MessageBox.Show("回転基準点Zに\n" + "数値を入力してください");
                F115textBoxPBz.Text = "0";
            }
            try
            {
                floPMx = float.Parse(F115textBoxPMx.Text);//移動量x
                F115textBoxPMx.Text = numerical_check(1, F115textBoxPMx.Text.ToString());
            }
            catch
            {
                //エラー
                MessageBox.Show("移動量Xに\n" + "数値を入力してください");
                F115textBoxPMx.Text = "0";
            }
            try
            {
                floPMy = float.Parse(F115textBoxPMy.Text);//移動量Y
                F115textBoxPMy.Text = numerical_check(1, F115textBoxPMy.Text.ToString());
            }
            catch
            {
                //エラー
                MessageBox.Show("移動量Yに\n" + "数値を入力してください");
                F115textBoxPMy.Text = "0";
            }
            try
            {
                floPMz = float.Parse(F115textBoxPMz.Text);//移動量Z
                F115textBoxPMz.Text = numerical_check(1, F115textBoxPMz.Text.ToString());
            }
            catch
            {
                //エラー
                MessageBox.Show("移動量Zに\n" + "数値を入力してください");
                F115textBoxPMz.Text = "0";
            }
            try
            {
                floPSx = float.Parse(F115textBoxPSx.Text);//倍率量Px
                // Only values below zero are rejected and reset to "1."; zero passes this test and
                // is normalized like any other value.
                if (floPSx < 0)
                {
                    MessageBox.Show("倍率量Xに\n" + "0を超える数値を入力してください");
                    F115textBoxPSx.Text = "1.";
                }
                else
                    F115textBoxPSx.Text = numerical_check(1, F115textBoxPSx.Text.ToString());
            }
            catch
            {
                //エラー
                MessageBox.Show("倍率量Xに\n" + "0を超える数値を入力してください");
                F115textBoxPSx.Text = "1.";
            }
            try
            {
                //全てを同じ倍率
                if (F115checkBoxPSxyz.Checked) F115textBoxPSy.Text = F115textBoxPSx.Text;
                else
                {
                    floPSy = float.Parse(F115textBoxPSy.Text);//倍率量Py
                    if (floPSy < 0)
                    {
                        MessageBox.Show("倍率量Yに\n" + "0を超える数値を入力してください");
                        F115textBoxPSy.Text = "1.";
                    }
                    else
                        F115textBoxPSy.Text = numerical_check(1, F115textBoxPSy.Text.ToString());
                }
            }
            catch
            {
                //エラー
                MessageBox.Show("倍率量Yに\n" + "0を超える数値を入力してください");
                F115textBoxPSy.Text = "1.";
            }
            try
            {
                //全てを同じ倍率
                if (F115checkBoxPSxyz.Checked) F115textBoxPSz.Text = F115textBoxPSx.Text;
                else
                {
                    floPSz = float.Parse(F115textBoxPSz.Text);//倍率量Pz
                    if (floPSz < 0)
                    {
                        MessageBox.Show("倍率量Zに\n" + "0を超える数値を入力してください");
                        F115textBoxPSz.Text = "1.";
                    }
                    else
                        F115textBoxPSz.Text = numerical_check(1, F115textBoxPSz.Text.ToString());
                }
            }
            catch
            {
                //エラー
                MessageBox.Show("倍率量Zに\n" + "0を超える数値を入力してください");
                F115textBoxPSz.Text = "1.";
            }
            try
            {
                floPRx = float.Parse(F115textBoxPRx.Text);//回転量Θx
                F115textBoxPRx.Text = numerical_check(1, F115textBoxPRx.Text.ToString());
            }
            catch
            {
                //エラー
                MessageBox.Show("回転量Xに\n" + "数値を入力してください");
                // Rotation boxes fall back to "0.0" on a parse failure.
                F115textBoxPRx.Text = "0.0";
            }
            try
            {
                floPRy = float.Parse(F115textBoxPRy.Text);//回転量Θy
                F115textBoxPRy.Text = numerical_check(1, F115textBoxPRy.Text.ToString());
            }
            catch
            {
                //エラー
                MessageBox.Show("回転量Yに\n" + "数値を入力してください");
                F115textBoxPRy.Text = "0.0";
            }
            try
            {
                floPRz = float.Parse(F115textBoxPRz.Text);//回転量Θz
                F115textBoxPRz.Text = numerical_check(1, F115textBoxPRz.Text.ToString());
            }
            catch
            {
                //エラー
                MessageBox.Show("回転量Zに\n" + "数値を入力してください");
                F115textBoxPRz.Text = "0.0";
            }
            //
            str_ = CAM_text;

            //正面から見た図寸を加工寸法に変更
            if (F115checkBoxOffset.Checked)
            {
                //エラー
                try
                {
                    float floOffset = float.Parse(F115textBoxOffset3.Text);
                    // Zero and negative offsets are rejected here, unlike the scale boxes, and
                    // reset to "2.0".
                    if (floOffset <= 0)
                    {
                        MessageBox.Show("径補正量は\n" + "0を超える数値を入力してください");
                        F115textBoxOffset3.Text = "2.0";
                    }
                    else
                    {
                        //小数点の入力	
                        if (F115textBoxOffset3.Text.IndexOf('.', 0) < 0)
                        {
                            //小数点の入力なし
                            floOffset = floOffset * 0.001f;
                            F115textBoxOffset3.Text = numerical_check(1, floOffset.ToString());
                        }
                    }
                }
                catch
                {
                    //エラー
                    MessageBox.Show("径補正量は\n" + "0を超える数値を入力してください");
                    F115textBoxOffset3.Text = "2.0";
                }
                // The box is parsed again here; after either path above it holds a numeric string.
                str_ = Offset_kakou(str_, float.Parse(F115textBoxOffset3.Text), true);
            }
            //G02,03をG01に補完
            if (F115checkBoxPSG0203toG01.Checked)
            {
                //エラー
                try
                {
                    float floGxx = float.Parse(F115textBoxGEN.Text);
                    // The chord length must be above zero; a failure or a value of zero or less
                    // resets it to "0.5".
                    if (floGxx <= 0)
                    {
                        MessageBox.Show("分割する弦の長さに\n" + "0を超える数値を入力してください");
                        F115textBoxGEN.Text = "0.5";
                    }
                    else
                        F115textBoxGEN.Text = numerical_check(1, F115textBoxGEN.Text.ToString());
                }
                catch
                {
                    //エラー
                    MessageBox.Show("分割する弦の長さに\n" + "0を超える数値を入力してください");
                    F115textBoxGEN.Text = "0.5";
                }
                // A newline is appended so the next step receives text that ends in a line break.
                str_ = NC_G0203chengeG01_affine(str_, float.Parse(F115textBoxGEN.Text)) + "\n";
            }
            if (F115checkBoxCopy.Checked)
            {
                //エラー
                try
                {
                    // int.Parse rejects decimals, so "2.5" falls into the catch and the count
                    // becomes "1", as does any value below 1.
                    int intCxx = int.Parse(F115textBoxCopyNum.Text);
                    if (intCxx < 1)
                    {
                        MessageBox.Show("複写の回数は\n" + "1以上の整数を入力してください");
                        F115textBoxCopyNum.Text = "1";
                    }
                    else
                        //整数に変換
                        F115textBoxCopyNum.Text = numerical_check(0, F115textBoxCopyNum.Text.ToString());
                }
                catch
                {
                    //エラー
                    MessageBox.Show("複写の回数は\n" + "1以上の整数を入力してください");
                    F115textBoxCopyNum.Text = "1";
                }
                //M02の後にGCode無し
                if (F115checkBoxCopySEcomm.Checked)
                {
                    // Only end codes directly followed by a newline are wrapped in parentheses, so
                    // "M30\n" becomes "(M30)\n" while "M30" at the very end of the text is left
                    // alone. M2 is replaced before M02, but the two patterns cannot overlap.
                    str_ = str_.Replace("M2\n", "(M2)\n");
                    str_ = str_.Replace("M02\n", "(M02)\n");
                    str_ = str_.Replace("M30\n", "(M30)\n");
                }
                //複写
                str_ini = "(-- ORIGINAL --)\n" + str_;
                //
                for (int NUM = 1; NUM <= int.Parse(F115textBoxCopyNum.Text); NUM++)
                {
                    // Each copy is built from the previous copy, not from the original, so the
                    // transform builds up step by step. With a count of 3, str_ini holds ORIGINAL,
                    // COPY 1, COPY 2 and COPY 3, where COPY 3 is the transform applied three times
                    // in a row. The loop bound re-reads the box on every pass.
                    str_ = NC_Affine(str_, NUM, int.Parse(F115textBoxCopyNum.Text)) + "\n";
                    str_ini = str_ini + "\n(-- COPY  -  NO." + NUM.ToString() + " --)\n" + str_;
                }
                // If any '%' is present, every '%' is removed and one is placed at the start and
                // one at the end. For example "%\nA\n%\n(COPY)\n%\nB\n%" becomes "%\n" plus the
                // stripped text plus "%\n".
                if (str_ini.Replace("%", "") != str_ini) str_ini = "%\n" + str_ini.Replace("%", "") + "%\n";
            }
            else
                str_ini = NC_Affine(str_, 0, 0) + "\n";
            //
            str_ini = str_ini.Replace("\n\n", "\n");//復数の空白行削除
            //
            richTextBox2.Text = str_ini;
        }

    }
}
