/*
 * Exercises the serial send and receive windows against a bash script that plays the machine on a
 * pseudo-terminal. Each test instance gets its own temporary folder holding the port path and the
 * file the script writes received data to; StartMachine launches the script and waits for the
 * port, and Dispose kills it and deletes the folder. Each test resets settings, opens the
 * communication page, points it at the port, clicks buttons and then checks the message texts, the
 * received file and the button states. Saved waits before reading because the script runs as a
 * separate process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;
using static NCx2.Tests.FormDriver;

namespace NCx2.Tests
{
    /// <summary>Serial transfers through the nc-machine stand-in (a socat pseudo-terminal pair).</summary>
    public class SerialTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name keeps leftover or parallel runs from sharing a folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ncx2-serial-" + Guid.NewGuid().ToString("N"));
        readonly string port, saved;
        Process machine;

        public SerialTests()
        {
            Directory.CreateDirectory(dir);
            port = Path.Combine(dir, "port");
            saved = Path.Combine(dir, "received.nc");
        }

        void StartMachine(string send = "", double after = 0)
        {
            // The script is found five folders above the test assembly's folder; it gets the port,
            // the received-data file, and the send and after values.
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SerialTests).Assembly.Location), "../../../../.."));
            machine = Process.Start(new ProcessStartInfo("bash", $"\"{root}/stubs/nc-machine\" \"{port}\" \"{saved}\" \"{send}\" {after}") { UseShellExecute = false });
            // Polls up to 100 times at 50 ms, about 5 s, and goes on even if the port never
            // appears, so a later assert fails instead.
            for (int i = 0; i < 100 && !File.Exists(port); i++) System.Threading.Thread.Sleep(50);
        }

        public void Dispose()
        {
            // The script may already have exited, or never started as in the missing-port test, so
            // both are checked before Kill.
            if (machine != null && !machine.HasExited) machine.Kill();
            Directory.Delete(dir, true);
        }

        Form1 Start()
        {
            ResetSettings();
            var form = StartMain();
            Click(form, "button_TsuushinR");
            Get<ComboBox>(form, "f17comboBox_Port").Text = port;
            return form;
        }

        static string Saved(string path)
        {
            // A fixed 300 ms pause gives the script time to write; a missing file counts as
            // nothing received.
            System.Threading.Thread.Sleep(300);
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        [Fact]
        public void SendDeliversTheProgramWithPercentFraming()
        {
            StartMachine();
            var form = Start();
            try
            {
                Get<RichTextBox>(form, "richTextBox1").Text = "O1000\nG00X10.Y20.\nM30\n";
                var shown = Messages(() => Click(form, "f17button_send"));
                Assert.Equal(new[] { "送信を終了させました。" }, shown);
                // The script receives the program between % lines, and the send button is enabled
                // again when the send ends.
                Assert.Equal("%\nO1000\nG00X10.Y20.\nM30\n%\n", Saved(saved));
                Assert.True(Get<Button>(form, "f17button_send").Enabled);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ReceiveShowsTheMachinesProgramAndMoveBringsItToTheSendSide()
        {
            string program = Path.Combine(dir, "punch.nc");
            // The machine sends CRLF text; the receive window shows it with LF line ends and
            // without the final line end.
            File.WriteAllText(program, "%\r\nO2000\r\nG01X5.\r\nM30\r\n%\r\n");
            StartMachine(program, 1);
            var form = Start();
            try
            {
                var shown = Messages(() => Click(form, "f17button_receive"));
                Assert.Equal(new[] { "受信を終了させました。" }, shown);
                Assert.Equal("%\nO2000\nG01X5.\nM30\n%", Get<RichTextBox>(form, "richTextBox2").Text);

                // Move copies the received text into richTextBox1 and empties richTextBox2.
                Click(form, "f17button_Move");
                Assert.Equal("%\nO2000\nG01X5.\nM30\n%", Get<RichTextBox>(form, "richTextBox1").Text);
                Assert.Equal("", Get<RichTextBox>(form, "richTextBox2").Text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void StopEndsASendHalfWay()
        {
            StartMachine();
            var form = Start();
            try
            {
                // 400 numbered lines make the send long enough to be stopped part way.
                string program = string.Concat(Enumerable.Range(1, 400).Select(n => "N" + n + "G01X" + n + ".\n"));
                Get<RichTextBox>(form, "richTextBox1").Text = program;
                // A Windows Forms timer ticks on the UI thread while messages are pumped during
                // the send; once progressBar1 reaches 100 it clicks cancel, stopping itself first
                // so it clicks only once.
                var stop = new Timer { Interval = 1 };
                stop.Tick += (s, e) =>
                {
                    if (Get<ProgressBar>(form, "progressBar1").Value < 100) return;
                    stop.Stop();
                    Click(form, "f17button_SendReceive_cancele");
                };
                stop.Start();
                var shown = Messages(() => Click(form, "f17button_send"));
                stop.Dispose();
                Assert.Equal(new[] { "送信を終了させました。" }, shown);
                int sent = Saved(saved).Length;
                // Some but not all of the program must reach the file, and the cancel button is
                // hidden again afterwards.
                Assert.InRange(sent, 1, program.Length - 1);
                Assert.False(Get<Button>(form, "f17button_SendReceive_cancele").Visible);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void EscapeEndsAWaitingReceive()
        {
            StartMachine();
            var form = Start();
            try
            {
                var escape = new Timer { Interval = 300 };
                // After 300 ms Escape is raised on the form while the receive waits, since the
                // machine was started with nothing to send.
                escape.Tick += (s, e) => { escape.Stop(); Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Escape)); };
                escape.Start();
                var shown = Messages(() => Click(form, "f17button_receive"));
                escape.Dispose();
                Assert.Equal(new[] { "受信を終了させました。" }, shown);
                Assert.True(Get<Button>(form, "f17button_receive").Enabled);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void MissingPortGivesTheErrorAndLeavesTheButtonsReady()
        {
            // No machine is started, so the port path does not exist; exactly one message is
            // expected and the send button must be enabled with its idle text.
            var form = Start();
            try
            {
                Get<RichTextBox>(form, "richTextBox1").Text = "O1000\nM30\n";
                var shown = Messages(() => Click(form, "f17button_send"));
                Assert.Single(shown);
                Assert.True(Get<Button>(form, "f17button_send").Enabled);
                Assert.Equal("送信", Get<Button>(form, "f17button_send").Text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void Camm3SendStreamsEveryLineToThePort()
        {
            StartMachine();
            var form = Start();
            try
            {
                Click(form, "button_TsuushinCAMM3_R");
                // The CAMM3 page shows 9600 after ResetSettings; it uses its own port box.
                Assert.Equal("9600", Get<ComboBox>(form, "F17comboBox_Speed_PNC25_30").Text);
                Get<ComboBox>(form, "F17comboBox_Port_PNC25_30").Text = port;
                Get<CheckBox>(form, "F17checkBoxPNC_singleblock").Checked = false;
                Get<RichTextBox>(form, "richTextBox1").Text = "G00X10.Y20.\nG01Z-1.F100\n";
                var shown = Messages(() =>
                {
                    Click(form, "F17button_CAMM3_send");
                    // The send goes on after Click returns, so messages are pumped until the
                    // button text is back to its idle label or 10 s pass.
                    var watch = Stopwatch.StartNew();
                    while (Get<Button>(form, "F17button_CAMM3_send").Text != "CAMM3 送信" && watch.ElapsedMilliseconds < 10000) Application.DoEvents();
                });
                Assert.Contains(shown, m => m.StartsWith("送信が終わりました。"));
                Assert.Contains("Z-1", Saved(saved));
            }
            finally { form.Close(); }
        }

        [Theory]
        // CAMM3 sends of a short program (PNC2500, PNC3000), HOME点へ and the NC send end with their own
        // message, not an error, and so does a second one in the same run
        [InlineData("F17button_CAMM3_send", true, "送信が終わりました。")]
        [InlineData("F17button_CAMM3_send", false, "送信が終わりました。")]
        [InlineData("F17button_FarstStep", true, "----- 注意!! -----\nＨＯＭＥ点に復帰しました。")]
        [InlineData("f17button_send", false, "送信を終了させました。")]
        public void SendsEndWithoutTheErrorBoxAlsoASecondTime(string button, bool pnc2500, string message)
        {
            StartMachine();
            var form = Start();
            try
            {
                // Each case runs twice on one form, so state left by the first send must not turn
                // the second into an error; the program has no final line end.
                Click(form, "button_TsuushinCAMM3_R");
                Get<ComboBox>(form, "F17comboBox_Port_PNC25_30").Text = port;
                Get<CheckBox>(form, "F17checkBoxPNC_singleblock").Checked = false;
                Get<CheckBox>(form, "F17checkBoxPNC25_30").Checked = pnc2500;
                for (int round = 0; round < 2; round++)
                {
                    Get<RichTextBox>(form, "richTextBox1").Text = "G00X10.Y20.\nG01Z-1.F100";
                    var shown = Messages(() =>
                    {
                        Click(form, button);
                        // Pumping messages until Timer1 stops, or for at most 10 s, lets the
                        // closing message appear inside Messages.
                        var watch = Stopwatch.StartNew();
                        while (Get<Timer>(form, "Timer1").Enabled && watch.ElapsedMilliseconds < 10000) Application.DoEvents();
                    });
                    Assert.Contains(shown, m => m.StartsWith(message));
                    // No message starting with エラー is allowed in either round.
                    Assert.DoesNotContain(shown, m => m.StartsWith("エラー"));
                }
            }
            finally { form.Close(); }
        }
    }
}
