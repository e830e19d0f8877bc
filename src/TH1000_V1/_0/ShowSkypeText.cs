/*
 * Prompt shown before launching a helper program. OK saves the don't-remind choice, then starts
 * the main form's launcher method on a new thread. The launcher receives the executable name, the
 * main window handle and a language.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace TH1000_V1._0
{
    /// <summary>
    /// 启动 Skype 辅助程序前的提示
    /// </summary>
    public partial class ShowSkypeText : Form
    {
        /// <summary>
        /// Must be set before OK is clicked; its window handle goes into the launch arguments, and
        /// its method runs the launch.
        /// </summary>
        public Form1 temper;

        public ShowSkypeText()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.IsNotRemind = chkNotRemind.Checked;
            Properties.Settings.Default.Save();
            StartSkypeArguments starkskype = new StartSkypeArguments();
            starkskype.FileName = "SkypeForWindows.exe";
            starkskype.Handle = temper.Handle.ToInt32();
            // Any language setting other than exactly "English" selects Chinese.
            if (Properties.Settings.Default.Language == "English")
            {
                starkskype.Language = "English";
            }
            else
            {
                starkskype.Language = "Chinese";
            }
            // The launch runs off the UI thread, so this dialog closes without waiting for it to
            // finish.
            Thread thread = new Thread(temper.StartSkype);
            thread.Start(starkskype);
            this.Close();
        }
    }
}
