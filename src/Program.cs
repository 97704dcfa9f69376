/*
 * Builds the main form and a splash form, shows the splash for about half a second while the main
 * form stays hidden at zero opacity and off the taskbar, then reveals the main form, closes the
 * splash and runs the message loop on the main form.
 */
using System;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL4;
using System.Threading;
using NCx2;
namespace WindowsFormsApplication1
{
static class Program
{
    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // スプラッシュスクリーンを作ってフォームを開き、タイトルを表示する
        SplashForm frmSplash = new SplashForm();
        Form1 f2 = new Form1();

        //メインフォームを非表示にする
        f2.Opacity = 0;
        f2.ShowInTaskbar = false;

        //スプラッシュスクリーンを表示する
        frmSplash.Opacity = 0.9;
        frmSplash.Show();
        // Lets the splash paint before the blocking Sleep.
        Application.DoEvents();
        Thread.Sleep(500);

        //メインフォームを表示する
        f2.ShowInTaskbar = true;
        f2.Opacity = 1;
        f2.Show();
        //少し待つ
        Thread.Sleep(200);

        //スプラッシュスクリーンを閉じる
        frmSplash.Close();
        Application.Run(f2);
    }
}
}
