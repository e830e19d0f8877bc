using System.Windows.Forms;

namespace TH1000_V1._0
{
    public partial class ShowSkypeText : Form
    {
        public Form1 temper;

        public ShowSkypeText()
        {
        }
    }
}
