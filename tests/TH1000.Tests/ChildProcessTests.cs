/*
 * Runs the program in a child process under mono, through a small driver that is compiled on first
 * use. StartDriver passes a mode and an output path to the driver in environment variables. On
 * each run the driver appends one line of shown state to the output file. Each test then polls
 * that file and the process exit to check what was shown and what was written.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TH1000.Tests
{
    /// <summary>
    /// Calibration and Exit end the program's process, so they run in a child: a small driver that
    /// starts Form1 as Program.Main does and, once readings show, clicks for the user.
    /// </summary>
    public class ChildProcessTests
    {
        /// <summary>
        /// Source of the driver. Field reads a private instance field of Form1 by reflection. The
        /// timer first ticks 3 s after Application.Run, which gives readings time to show. Each
        /// tick appends the two readings and the two offsets as one line. The mode and the file's
        /// line count then pick the step. In quit mode the driver clicks btnQuit. With one line it
        /// sets the unit, enters the offsets and calls btnApplyC_Click, while a background thread
        /// closes any message box every 200 ms so no modal box blocks the click. With more lines it
        /// is the run after the restart, so it sets C again and exits.
        /// </summary>
        private const string DriverSource = @"
using System; using System.IO; using System.Reflection; using System.Threading; using System.Windows.Forms;
static class Driver
{
    static object Field(object o, string name) { return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); }
    [STAThread]
    static void Main()
    {
        TH1000_V1._0.Form1 form = new TH1000_V1._0.Form1();
        string output = Environment.GetEnvironmentVariable(""DRIVER_OUT"");
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 3000;
        timer.Tick += delegate
        {
            timer.Stop();
            string state = ((Label)Field(form, ""lbThermocoupleRT"")).Text + "" "" + ((Label)Field(form, ""lbInsideRT"")).Text + "" ""
                + ((TextBox)Field(form, ""tBThermocoupleC"")).Text + "" "" + ((TextBox)Field(form, ""tBInsideC"")).Text;
            File.AppendAllText(output, state + ""\n"");
            if (Environment.GetEnvironmentVariable(""DRIVER_MODE"") == ""quit"")
            {
                ((Button)Field(form, ""btnQuit"")).PerformClick();
            }
            else if (File.ReadAllLines(output).Length == 1)
            {
                string[] offsets = Environment.GetEnvironmentVariable(""DRIVER_MODE"").Split(' ');
                ((RadioButton)Field(form, offsets[0] == ""F"" ? ""rBF"" : ""rBC"")).Checked = true;
                ((TextBox)Field(form, ""tBThermocoupleC"")).Text = offsets[1];
                ((TextBox)Field(form, ""tBInsideC"")).Text = offsets[2];
                Thread closer = new Thread(delegate() { while (true) { foreach (Form f in Application.OpenForms) if (f.GetType().Name == ""MessageBoxForm"") f.BeginInvoke(new MethodInvoker(f.Close)); Thread.Sleep(200); } });
                closer.IsBackground = true;
                closer.Start();
                form.GetType().GetMethod(""btnApplyC_Click"", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            else
            {
                ((RadioButton)Field(form, ""rBC"")).Checked = true;
                Environment.Exit(0);
            }
        };
        timer.Start();
        Application.Run(form);
    }
}";

        private static Process StartDriver(string mode, string output)
        {
            // The driver is placed beside the program's assembly, so it can load TH1000_V1.0.exe,
            // which it references, from the same folder.
            string bin = Path.GetDirectoryName(typeof(TH1000_V1._0.Form1).Assembly.Location);
            string driver = Path.Combine(bin, "th1000-driver.exe");
            // The driver is built only when it is missing, so a change to DriverSource takes
            // effect only after th1000-driver.exe is deleted.
            if (!File.Exists(driver))
            {
                string source = Path.Combine(Path.GetTempPath(), "th1000-driver.cs");
                File.WriteAllText(source, DriverSource);
                // Compiles with mcs against the program and System.Windows.Forms. A non-zero exit
                // code fails the test here, before anything runs.
                Process mcs = Process.Start("mcs", "-out:\"" + driver + "\" -r:\"" + Path.Combine(bin, "TH1000_V1.0.exe") + "\" -r:System.Windows.Forms \"" + source + "\"");
                mcs.WaitForExit();
                Assert.Equal(0, mcs.ExitCode);
            }
            // Leftover lines would change the driver's line count and the asserts, so each run
            // starts with no output file.
            File.Delete(output);
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + driver + "\"");
            info.UseShellExecute = false;
            info.WorkingDirectory = bin;
            // The mode is either quit or a unit followed by two offsets, such as C 3 -2.
            info.EnvironmentVariables["DRIVER_MODE"] = mode;
            info.EnvironmentVariables["DRIVER_OUT"] = output;
            return Process.Start(info);
        }

        /// <summary>Offsets entered in C or F; the device keeps them in C (inside, thermocouple x 4).</summary>
        [Theory]
        [InlineData("C 3 -2", "28.00 18.00 3 -2", "254 12")]
        [InlineData("F 9 -9", "86.00 59.00 9 -9", "251 20")]
        public void CalibrationIsWrittenToTheDeviceAndKeptAfterTheRestart(string entered, string shownAfter, string written)
        {
            // The string that Ui.Readings returns, with .calib added, names the file where the
            // written calibration is expected.
            string readings = Ui.Readings("25 20");
            string output = Path.Combine(Path.GetTempPath(), "th1000-calibration.txt");
            Process first = StartDriver(entered, output);
            DateTime end = DateTime.Now.AddSeconds(40);
            // Waits up to 40 s for two lines: the state before calibration and the state after the
            // restart.
            while (DateTime.Now < end && (!File.Exists(output) || File.ReadAllLines(output).Length < 2))
            {
                System.Threading.Thread.Sleep(200);
            }
            // Calibration ends the first process, so it should already be gone or end within 5 s.
            Assert.True(first.WaitForExit(5000));
            string[] states = File.ReadAllLines(output);
            // Before calibration the readings 25 and 20 show with zero offsets.
            Assert.Equal("25.00 20.00 0 0", states[0]);
            // With C 3 -2: 25 + 3 = 28.00 and 20 - 2 = 18.00. In F, 25 C and 20 C show as 77 and
            // 68, and adding 9 and -9 gives 86.00 and 59.00.
            Assert.Equal(shownAfter, states[1]);
            // Offsets are written in C, inside first. For the thermocouple, 3 x 4 = 12, and F 9 is
            // 5 C, so 5 x 4 = 20. The inside offsets -2 and -5 appear as 254 and 251, which is 256
            // plus the offset.
            Assert.Equal(written, File.ReadAllText(readings + ".calib").Trim());
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            Ui.Readings("25 20");
            string output = Path.Combine(Path.GetTempPath(), "th1000-exit.txt");
            // Quit mode records one line and clicks btnQuit. The process must end within 30 s, and
            // the line must show the readings with zero offsets.
            Process program = StartDriver("quit", output);
            Assert.True(program.WaitForExit(30000));
            Assert.Equal("25.00 20.00 0 0", File.ReadAllText(output).Trim());
        }
    }
}
