using System.Windows.Forms;

namespace TEMPerHUM
{
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
        }
    }
}
