/*
 * Shows a borderless, white 320×120 window centred on screen and absent from the taskbar, filled
 * by one label with the program title.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NCx2
{
    // 起動時に表示するスプラッシュ画面（プログラムのタイトルのみ）
    public class SplashForm : Form
    {
        public SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 120);
            BackColor = Color.White;
            Label title = new Label();
            title.Dock = DockStyle.Fill;
            title.TextAlign = ContentAlignment.MiddleCenter;
            // Keeps the form's own font family but sets it at 28 points and bold.
            title.Font = new Font(Font.FontFamily, 28F, FontStyle.Bold);
            title.Text = "NCx2";
            Controls.Add(title);
        }
    }
}
