using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TestCommon;
using TH1000_V1._0;

namespace TestClient
{
    public partial class frmClient : Form
    {
        public static List<User> senduserlist = new List<User>();
        public static Dictionary<string, int> userconnecteds = new Dictionary<string, int>();
        public Form1 mianForm;
        public Client _client;
        public Timer timer2 = new Timer();

        public frmClient()
        {
        }

        public void LoginTrue()
        {
        }

        public void button3_Click_1(object sender, EventArgs e)
        {
        }
    }
}
