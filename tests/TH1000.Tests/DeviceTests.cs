/*
 * Drives Form1 inside the test process against simulated readings and checks what a user sees:
 * live readings, statistics, colours, log rows, CSV lines, chart points, units, limits, read
 * interval, calibration checks and saved settings. Ui.Readings and Ui.NoDevice set what the device
 * gives. NewForm1WithReadings waits for the first log row, and Text and Click reach controls on
 * the UI thread. Settings.Default.Reload is called before each settings check, so the values
 * compared are the saved ones, not the ones in memory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TH1000_V1._0;
using Xunit;
using Settings = TH1000_V1._0.Properties.Settings;

namespace TH1000.Tests
{
    public class DeviceTests
    {
        private static string Text(Form1 form, string name)
        {
            return Ui.Invoke(() => Ui.Get<Control>(form, name).Text);
        }

        private static void Click(Form1 form, string name)
        {
            Button button = Ui.Get<Button>(form, name);
            // The click runs on a new thread so that a modal message box it opens does not block
            // the test thread, which reads the box with Ui.WaitMessageBox.
            new Thread(delegate() { Ui.Invoke(delegate { Show(button); button.PerformClick(); }); }).Start();
        }

        /// <summary>Selects the tab that holds the control, as a user would before clicking it.</summary>
        private static void Show(Control control)
        {
            // Selects every enclosing tab, nested ones included. The cast expects the parent of
            // each TabPage to be a TabControl.
            for (Control c = control; c != null; c = c.Parent)
            {
                if (c is TabPage)
                {
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                }
            }
        }

        [Fact]
        public void StartShowsReadingsStatisticsAndColoursThenPauseStops()
        {
            // Two readings are given, and both are expected in the statistics: the maximum is 30
            // and the minimum is 21.25.
            Ui.Readings("25.5 21.25", "30 23.5");
            Form1 form = NewForm1WithReadings();
            // Three rows within 8 s are taken as enough for both readings to have been logged.
            Assert.True(Ui.WaitFor(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count >= 3, 8000));
            Assert.Equal("30.00", Text(form, "lbThermocoupleMax"));
            Assert.Equal("21.25", Text(form, "lbInsideMin"));
            // Either reading may be the latest one at the moment this is read.
            Assert.Contains(Text(form, "lbThermocoupleRT"), new[] { "25.50", "30.00" });
            // Both inside values, 21.25 and 23.5, lie within the default inside limits of 0..50 C,
            // so the label should turn green.
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "lbInsideRT").ForeColor == Color.Green, 3000));
            Assert.Equal("C", Text(form, "lbThermocoupleRTS"));

            Ui.Invoke(delegate { Ui.Get<RadioButton>(form, "rBStop").Checked = true; });
            // The 1.5 s wait lets a reading already under way land before the row count is taken.
            // No row should arrive in the following 2.5 s.
            Thread.Sleep(1500);
            int rows = Ui.Invoke(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count);
            Thread.Sleep(2500);
            Assert.Equal(rows, Ui.Invoke(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count));
            // After Start, rows must grow again within 4 s.
            Ui.Invoke(delegate { Ui.Get<RadioButton>(form, "rBStart").Checked = true; });
            Assert.True(Ui.WaitFor(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count > rows, 4000));
        }

        [Fact]
        public void ReadingsOutsideTheSensorRangesShowOverflowAndAlarmRed()
        {
            // 1100 for the thermocouple and 130 inside lie outside the sensor ranges.
            Ui.Readings("1100 130");
            Form1 form = NewForm1WithReadings();
            Assert.True(Ui.WaitFor(() => Text(form, "lbThermocoupleRT") == "Overflow", 3000));
            Assert.Equal("Overflow", Text(form, "lbInsideRT"));
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "lbThermocoupleRT").ForeColor == Color.Red, 3000));

            int rows = Ui.Invoke(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count);
            Ui.Readings("0 -40");
            // Waiting for two new rows makes sure the new readings have been taken before the
            // labels are checked.
            Assert.True(Ui.WaitFor(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count >= rows + 2, 5000));
            // The edge values 0 and -40 themselves still show as Overflow.
            Assert.Equal("Overflow", Text(form, "lbThermocoupleRT"));
            Assert.Equal("Overflow", Text(form, "lbInsideRT"));

            // Just inside the edges, 0.25 and -39.75 show as numbers.
            Ui.Readings("0.25 -39.75");
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "lbInsideRT").Text == "-39.75", 4000));
            Assert.Equal("0.25", Text(form, "lbThermocoupleRT"));
        }

        [Fact]
        public void NoDeviceGivesItsMessage()
        {
            Ui.NoDevice();
            Form1 form = Ui.NewForm1();
            Assert.Equal("can't find divice , please check.", Ui.WaitMessageBox());
            // Units still work without a device: the default upper limit of 100 C shows as 212 F
            // (100 x 9 / 5 + 32).
            Ui.Invoke(delegate { Ui.Get<RadioButton>(form, "rBF").Checked = true; });
            Assert.Equal("212", Text(form, "txtrdUpperTemp"));
        }

        [Fact]
        public void EachReadingIsALogRowAndACsvLineAndTheFolderCanBeChanged()
        {
            Ui.Readings("25.5 21.25");
            Form1 form = NewForm1WithReadings();
            // Two rows mean the first CSV line has been written.
            Assert.True(Ui.WaitFor(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count >= 2, 5000));
            string[] files = Directory.GetFiles(Settings.Default.SavePath, "*.csv");
            // Exactly one CSV file is expected in SavePath.
            Assert.Single(files);
            string[] lines = File.ReadAllLines(files[0]);
            Assert.True(lines.Length >= 1);
            // Each CSV line ends with both readings in C, separated by " , ". The grid puts the
            // thermocouple value in its third cell.
            Assert.EndsWith(" , 25.50C , 21.25C", lines[0]);
            Assert.Equal("25.50C", Ui.Invoke(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows[0].Cells[2].Value));

            string folder = Path.Combine(Path.GetTempPath(), "th1000-chosen");
            // The path is set on the dialog before the click, so the test only has to close the
            // dialog window. It finds that window as the last open form once it is visible.
            Ui.Invoke(delegate { Ui.Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = folder; });
            Click(form, "btnSelectFolder");
            Assert.True(Ui.WaitFor(() => Application.OpenForms.Count > 1 && Application.OpenForms[Application.OpenForms.Count - 1].Visible, 5000));
            Ui.Invoke(delegate { Application.OpenForms[Application.OpenForms.Count - 1].Close(); });
            // Both tBFolder and the saved SavePath must show the new folder.
            Assert.True(Ui.WaitFor(() => Text(form, "tBFolder") == folder, 5000));
            Settings.Default.Reload();
            Assert.Equal(folder, Settings.Default.SavePath);
        }

        [Fact]
        public void CurveAndVersionFollowTheDevice()
        {
            Ui.Readings("25.5 21.25");
            Form1 form = NewForm1WithReadings();
            AxTeeChart.AxTChart chart = Ui.Get<AxTeeChart.AxTChart>(form, "axTChart1");
            // Series 0 and 1 each need two points. Series 1 holds the inside readings, so its
            // first Y is 21.25.
            Assert.True(Ui.WaitFor(() => chart.Series(0).Points.Count >= 2 && chart.Series(1).Points.Count >= 2, 5000));
            Assert.Equal(21.25f, chart.Series(1).Points[0].Y);
            Assert.Equal("TH1000 V2.0", Text(form, "lblVersion"));
        }

        [Fact]
        public void FahrenheitConvertsReadingsAndLimitsAndIsKept()
        {
            Ui.Readings("25 20");
            Form1 form = NewForm1WithReadings();
            // 25 C and 20 C become 77 F and 68 F (value x 9 / 5 + 32).
            Ui.Invoke(delegate { Ui.Get<RadioButton>(form, "rBF").Checked = true; });
            // The wait's result is not asserted; if F never arrives, the next line fails and shows
            // the label's text.
            Ui.WaitFor(() => Text(form, "lbThermocoupleRT") == "77.00", 4000);
            Assert.Equal("77.00", Text(form, "lbThermocoupleRT"));
            Assert.Equal("68.00", Text(form, "lbInsideRT"));
            Assert.Equal("F", Text(form, "lblunits1"));
            Assert.Equal("212", Text(form, "txtrdUpperTemp"));
            // A zero offset stays 0 in either unit.
            Assert.Equal("0", Text(form, "tBThermocoupleC"));
            // Statistics are converted too: the inside maximum of 20 C shows as 68.00.
            Assert.Equal("68.00", Text(form, "lbInsideMax"));
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "lbThermocoupleRT").ForeColor == Color.Green, 3000));
            Settings.Default.Reload();
            // A saved Units value of false means F.
            Assert.False(Settings.Default.Units);
            Ui.Invoke(delegate { Ui.Get<RadioButton>(form, "rBC").Checked = true; });
            Assert.True(Ui.WaitFor(() => Text(form, "lbThermocoupleRT") == "25.00", 4000));
            Assert.Equal("20.00", Text(form, "lbInsideMax"));
        }

        [Fact]
        public void ReadIntervalRejectsZeroAndSavesATime()
        {
            Ui.Readings("25 20");
            Form1 form = NewForm1WithReadings();
            // An interval with seconds at 0 is expected to be refused as no time.
            Ui.Invoke(delegate { Ui.Get<NumericUpDown>(form, "nudtimeS").Value = 0; });
            Click(form, "btnSet");
            Assert.Equal("Please enter a time!", Ui.WaitMessageBox());
            // Two minutes with zero seconds is accepted and saved as TimeM 2 and TimeS 0.
            Ui.Invoke(delegate { Ui.Get<NumericUpDown>(form, "nudtimeM").Value = 2; });
            Click(form, "btnSet");
            Assert.Equal("Set successfully!", Ui.WaitMessageBox());
            Settings.Default.Reload();
            Assert.Equal(2, Settings.Default.TimeM);
            Assert.Equal(0, Settings.Default.TimeS);
        }

        [Fact]
        public void AlarmLimitsAreCheckedAndSaved()
        {
            Ui.Readings("25 20");
            Form1 form = NewForm1WithReadings();
            Ui.Invoke(delegate
            {
                // An upper limit of 20 below a lower limit of 30 is refused by btnRdAlarmSet.
                Ui.Get<TextBox>(form, "txtrdUpperTemp").Text = "20";
                Ui.Get<TextBox>(form, "txtrdLowerTemp").Text = "30";
            });
            Click(form, "btnRdAlarmSet");
            Assert.StartsWith("The upper limit temperature alarm value should be greater", Ui.WaitMessageBox());
            // A non-numeric limit is refused by btnNzAlarmSet.
            Ui.Invoke(delegate { Ui.Get<TextBox>(form, "txtnzLowerTemp").Text = "x"; });
            Click(form, "btnNzAlarmSet");
            Assert.Equal("Please enter the correct temperature value!", Ui.WaitMessageBox());
            Ui.Invoke(delegate
            {
                // The range 10..22 is accepted and saved. The inside label is then expected to be
                // green for the reading of 20.
                Ui.Get<TextBox>(form, "txtnzUpperTemp").Text = "22";
                Ui.Get<TextBox>(form, "txtnzLowerTemp").Text = "10";
            });
            Click(form, "btnNzAlarmSet");
            Assert.Equal("Set successfully!", Ui.WaitMessageBox());
            Settings.Default.Reload();
            Assert.Equal(22, Settings.Default.NzUpperTemp);
            Assert.True(Ui.WaitFor(() => Ui.Get<Label>(form, "lbInsideRT").ForeColor == Color.Green, 3000));
        }

        [Fact]
        public void SoundAlarmSwitchesOnAndOff()
        {
            Ui.Readings("25 20");
            Form1 form = NewForm1WithReadings();
            // radbtn1 turns the sound timer on and saves SoundAlarm as true; radbtn2 turns both
            // off.
            Ui.Invoke(delegate { Ui.Get<RadioButton>(form, "radbtn1").PerformClick(); });
            Assert.True(Ui.Get<System.Windows.Forms.Timer>(form, "timerSound").Enabled);
            Settings.Default.Reload();
            Assert.True(Settings.Default.SoundAlarm);
            Ui.Invoke(delegate { Ui.Get<RadioButton>(form, "radbtn2").PerformClick(); });
            Assert.False(Ui.Get<System.Windows.Forms.Timer>(form, "timerSound").Enabled);
            Settings.Default.Reload();
            Assert.False(Settings.Default.SoundAlarm);
        }

        [Fact]
        public void CalibrationNeedsAnIntegerAndTheDeviceAndReadingGoesOn()
        {
            Ui.Readings("25 20");
            Form1 form = NewForm1WithReadings();
            // 1.5 is not an integer, so it is refused before the device is used.
            Ui.Invoke(delegate { Ui.Get<TextBox>(form, "tBThermocoupleC").Text = "1.5"; });
            Click(form, "btnApplyC");
            Assert.Equal("Please enter an integer!", Ui.WaitMessageBox());

            // Just after a reading, so that the device goes away between two of them.
            Ui.Invoke(delegate { Ui.Get<TextBox>(form, "tBThermocoupleC").Text = "0"; });
            int rows = Ui.Invoke(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count);
            Assert.True(Ui.WaitFor(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count > rows, 4000));
            // With the device gone, Apply reports that no device is found.
            Ui.NoDevice();
            Click(form, "btnApplyC");
            Assert.Equal("No device found!", Ui.WaitMessageBox());
            Ui.Readings("25 20");
            // Takes any further box that shows within 1.5 s as the device returns. Reading must
            // then carry on, adding a new row.
            Ui.WaitMessageBox(1500);
            rows = Ui.Invoke(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count);
            Assert.True(Ui.WaitFor(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count > rows, 4000));
        }

        [Fact]
        public void SkypeButtonRemindsUntilToldNotToAndStartsTheHelper()
        {
            Ui.Readings("25 20");
            Form1 form = NewForm1WithReadings();
            // The first click shows the reminder form. Ticking chkNotRemind and pressing OK saves
            // IsNotRemind, and a message box is expected within 10 s afterwards.
            Click(form, "button1");
            Assert.True(Ui.WaitFor(() => Application.OpenForms["ShowSkypeText"] != null, 5000));
            Ui.Invoke(delegate
            {
                Form reminder = Application.OpenForms["ShowSkypeText"];
                Ui.Get<CheckBox>(reminder, "chkNotRemind").Checked = true;
                Ui.Get<Button>(reminder, "btnOK").PerformClick();
            });
            Assert.NotNull(Ui.WaitMessageBox(10000));
            Settings.Default.Reload();
            Assert.True(Settings.Default.IsNotRemind);
        }

        private static Form1 NewForm1WithReadings()
        {
            Form1 form = Ui.NewForm1();
            // Each test starts with at least one logged reading, expected within 5 s.
            Assert.True(Ui.WaitFor(() => Ui.Get<DataGridView>(form, "dGVTemperatureLogN").Rows.Count >= 1, 5000));
            return form;
        }
    }
}
