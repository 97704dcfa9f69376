/*
 * Drives the DXF layer output options of the main form, plus a text helper. The check box handlers
 * show or hide the layer-name boxes and their labels for the origin marker and for rapid (G00) and
 * feed (G01) moves in XY, XYZ and Z. Several handlers read each other's state, so toggling one box
 * can change what another shows. The 2D/3D, origin and Z handlers pick their branch from the
 * caption text and then flip it, so the caption is the state they keep. spaceChenge removes spaces
 * from text line by line outside parenthesized comments, and the OpenGL button opens the Form4
 * window with saved settings applied.
 */
using Microsoft.VisualBasic;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using System;
using System.Drawing.Imaging;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using static NCx2.Form4;
using NCx2;
namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        private void checkBox_2D3D_Layer_CheckedChanged(object sender, EventArgs e)
        {
            // The branch is chosen by the caption, not by Checked. The caption flips on every
            // change, so it stays paired with the check state only if both start in step.
            if (checkBox_2D3D_Layer.Text == "2D出力")
            {
                checkBox_2D3D_Layer.Text = "3D出力";

                label82.Visible = false;  // G00-XYの表示にしてあるG00_XYプリントは消します
                label84.Visible = false;  // G01-XYの表示にしてあるG01_XYプリントは消します
                label85.Visible = true;   // G01＿XYZはDefaultでFalseにしてあるので表示してください
                G00XY_Layer.Visible = false;
                G01XY_Layer.Visible = false;
                G01XYZ_Layer.Visible = true;
                groupBox36.Visible = true;
                label_2D3D_Layer.Text = "Z出力する";
                groupBox35.Text = "XYZ出力設定　（ X 、Y と Z 同時の動きがあれば出力）";

                if (checkBox_G00OUT.Checked)  // 早送りも表示する
                {
                    label83.Visible = true;
                    G00XYZ_Layer.Visible = true;

                }
            }
            else
            {
                checkBox_2D3D_Layer.Text = "2D出力";

                label84.Visible = true;   // 2Dの場合は、label84を表示
                label83.Visible = false;  // 3Dの場合は、label83を非表示
                label85.Visible = false;  // 3Dの場合は、label85を非表示
                G01XY_Layer.Visible = true;
                G00XYZ_Layer.Visible = false;

                G01XYZ_Layer.Visible = false;
                groupBox36.Visible = false;
                // Clearing the Z box raises its CheckedChanged only if it was checked. That
                // handler then flips the Z caption and hides the Z layer boxes.
                checkBox_Z_Layer.Checked = false;
                label_2D3D_Layer.Text = "Z出力しない（Z＝0)";
                groupBox35.Text = "XYZ出力設定　（ X 、Y 出力＆深さは全て Z＝０ ）";

                if (checkBox_G00OUT.Checked)
                {
                    label82.Visible = true;
                    G00XY_Layer.Visible = true;
                }
            }
        }
        /// <summary>
        /// Restores the default layer settings and names. Setting each Checked property runs the
        /// matching CheckedChanged handler only when the value actually changes, so the boxes'
        /// visibility follows from the earlier states rather than being reset here.
        /// </summary>
        private void button34_Click(object sender, EventArgs e)
        {
            checkBox_ORIGIN_Layer.Checked = true;
            checkBox_2D3D_Layer.Checked = true;
            checkBox_Z_Layer.Checked = false;
            checkBox_G00OUT.Checked = true;

            ORIGIN_Layer.Text = "ORIGIN";
            ORIGIN_circle.Text = "50";
            G00XY_Layer.Text = "G00-XY";
            G01XY_Layer.Text = "G01-XY";
            G00XYZ_Layer.Text = "G00-XYZ";
            G01XYZ_Layer.Text = "G01-XYZ";
            G00Z_Layer.Text = "G00-Z";
            G01Z_Layer.Text = "G01-Z";
        }
        private void checkBox_G00OUT_CheckedChanged(object sender, EventArgs e)
        {
            // Which G00 box to show depends on checkBox_2D3D_Layer.Checked, while the 2D/3D
            // handler itself goes by its caption. Checked selects the XY box and unchecked selects
            // the XYZ box.
            if(checkBox_G00OUT.Checked)
            {
                label_Ｇ00OUT.Text = "Ｇ00も出力する";

                if (checkBox_2D3D_Layer.Checked)
                {
                    label82.Visible = true;
                    G00XY_Layer.Visible = true;
                }
                else
                {
                    label83.Visible = true;
                    G00XYZ_Layer.Visible = true;
                }

                // The G00 Z box is touched only while Z moves are being output, so turning G00 on
                // with Z off leaves it hidden until the Z handler shows it.
                if(checkBox_Z_Layer.Checked)
                {
                    label86.Visible = true;
                    G00Z_Layer.Visible = true;
                }
            }
            else
            {
                label_Ｇ00OUT.Text = "";

                if (checkBox_2D3D_Layer.Checked)
                {
                    label82.Visible = false;
                    G00XY_Layer.Visible = false;
                }
                else
                {
                    label83.Visible = false;
                    G00XYZ_Layer.Visible = false;
                }
                if (checkBox_Z_Layer.Checked)
                {
                    label86.Visible = false;
                    G00Z_Layer.Visible = false;
                }
            }
        }
        private void checkBox_ORIGIN_Layer_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ORIGIN_Layer.Text == "原点位置")
            {
                checkBox_ORIGIN_Layer.Text = "原点位置出力";

                ORIGIN_Layer.Visible = true;
                ORIGIN_circle.Visible = true;
                label80.Visible = true;
                label81.Visible = true;
            }
            else
            {
                checkBox_ORIGIN_Layer.Text = "原点位置";

                ORIGIN_Layer.Visible = false;
                ORIGIN_circle.Visible = false;
                label80.Visible = false;
                label81.Visible = false;
            }
        }
        private void checkBox_Z_Layer_CheckedChanged(object sender, EventArgs e)
        {
            // As with the 2D/3D box, the caption decides the branch: "Z移動除去" here means Z output
            // was off and is now being turned on.
            if (checkBox_Z_Layer.Text == "Z移動除去")
            {
                checkBox_Z_Layer.Text = "Z移動出力";

                G01Z_Layer.Visible = true;
                label87.Visible = true;  // Z移動出力時にZ-G01は必ず表示したいため
                if (checkBox_G00OUT.Checked)  // 早送りも表示する
                {
                    label86.Visible = true;
                    G00Z_Layer.Visible = true;
                }
            }
            else
            {
                checkBox_Z_Layer.Text = "Z移動除去";
                // Turning Z output off hides both Z boxes whatever the G00 setting.
                G00Z_Layer.Visible = false;
                G01Z_Layer.Visible = false;
                label86.Visible = false;
                label87.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds text1 with spaces removed, except inside "(...)" comments, with one entry of b
        /// per line. IntGyou sizes b and must exceed the number of newlines in text1, or the index
        /// a runs past its end. The result always has IntGyou lines joined by "\n", null entries
        /// joining as empty, so unused entries give trailing newlines: IntGyou 3 and "G0 X1\nY2"
        /// return "G0X1\nY2\n". Mid is called with 1-based positions, i + 1 for index i.
        /// </summary>
        private string spaceChenge(string text1, int IntGyou)
        {
            // a is the index of the output line being built, and i is the index of the character
            // being read.
            int a = 0;
            string[] b = new string[IntGyou];
            string c;
            float e=0;
            int i=0;
            int n;
            int HyouJida=0;
            int s = 0;
            string retText = "";

            n = text1.Length;
            progressBar1.Maximum = IntGyou;
            // Once the inner loop has read all of text1, this loop only advances a until it passes
            // IntGyou.
            while (a <= IntGyou)
            {
                while (n - 1 >= i)
                {
                    c = Mid(text1, i + 1, 1);
                    s = 0;

                    switch (c)
                    {
                        // Copies everything from "(" up to the ")" with its spaces. The ")" itself
                        // is not consumed here, so the next pass adds it through the default case.
                        // A "(" with no closing ")" copies the rest of its line.
                        case "(": // ファナック　表示のみ専用
                            HyouJida = i;
                            i++;
                            c = Mid(text1, i + 1, 1);
                            while (c != ")" && c != "\n" && i < n)
                            {
                                i++;
                                c = Mid(text1, i + 1, 1);
                            }
                            // Takes the characters between "(" and the stopping position i. For
                            // "(A B)" with "(" at index 4, i stops at 8 and the call reads 3
                            // characters from position 6, giving "A B".
                            string hyouji = Mid(text1, HyouJida + 2, i - HyouJida - 1);
                            b[a] = b[a] + "(" + hyouji;
                            s = 1;
                            break;

                        case " ":
                            //なにもしない
                            i++;
                            break;

                        // Reached when text1 begins with a newline, or when a newline follows one
                        // already consumed by the check below the switch, as in "X\n\nY". s is
                        // reset to 0 at the top of each pass, so this test always holds. Each
                        // further newline in the run leaves an empty line in b, so blank lines
                        // survive.
                        case "\n":
                            if (s == 0)
                            {
                                i++;
                                a++;
                                this.progressBar1.Value = a;
                                c = Mid(text1, i + 1, 1);

                                while (c == "\n")
                                {
                                    a++;
                                    this.progressBar1.Value = a;
                                    b[a] = "";
                                    i++;
                                    c = Mid(text1, i + 1, 1);
                                }
                                s = 0;
                            }
                            break;

                        default: // 注意）条件分岐数を増やす場合は、上記でﾌﾗｸﾞを使用し、変更
                            b[a] = b[a] + Mid(text1, i + 1, 1);
                            i++;
                            s = 1;
                            break;
                    }
                    // e is the next newline at or after i, or -1 when there is none. When the
                    // character just reached is a newline, the current line ends here without a
                    // pass through the "\n" case; this is how most line breaks are taken.
                    e = (text1.IndexOf('\n', i));

                    if (e == i)
                    {
                        a++;
                        i++;
                    }

                    progressBar1.Value = a;
                }
                a++;
            }

            retText = String.Join("\n", b);

            return retText;
        }
        private void kakou_max_xy_CheckedChanged(object sender, EventArgs e)
        {
            // The maximum X and Y inputs and their labels are shown only while the box is checked.
            if(kakou_max_xy.Checked)
            {
                label_kakou_max_x.Visible = true;
                label_kakou_max_y.Visible = true;
                kakou_max_x.Visible = true;
                kakou_max_y.Visible = true;
            }
            else
            {
                label_kakou_max_x.Visible = false;
                label_kakou_max_y.Visible = false;
                kakou_max_x.Visible = false;
                kakou_max_y.Visible=false;
            }
        }
        private void button_OpenGL_Click(object sender, EventArgs e)
        {
            NCx2.Properties.Settings.Default.D_F1TextChoiceNum = 0;  // Form１の画面に戻ったときに折りたたまへるため
            // Close on a modeless form also disposes it, so the check below then creates a fresh
            // Form4 that starts with the settings just written.
            if (form4 != null) form4.Close();  //念のため、すでにForm4が表示されていたら閉じる

            NCx2.Properties.Settings.Default.D_F4tabControl1 = 0;  // Form4を表示させるときは、中身を見えるようにするため

            // Assigned before Form4 is created, so anything Form4 reads from it during
            // construction sees this form.
            Form1Instance = this; // Form1のインスタンスを保持

            if (form4 == null || form4.IsDisposed)
            {
                form4 = new Form4();
                form4.Show();
            }
            form4.Activate();
            
            // Applied after Show, so the window is maximized or restored according to the saved
            // setting each time it is opened.
            if (NCx2.Properties.Settings.Default.D_Form4_SizeMaximum)
            {
                form4.WindowState = FormWindowState.Maximized;
            }
            else
            {
                form4.WindowState = FormWindowState.Normal;
            }
            
        }
    }
}
