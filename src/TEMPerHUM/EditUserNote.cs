/*
 * Dialog for editing a device's display name. On load it shows the current remark, or the full
 * name if there is none. OK stores the trimmed text on the User and persists it through
 * XMLOperating.
 */
using System;
using System.Windows.Forms;
using TestCommon;

namespace TEMPerHUM
{
    /// <summary>
    /// 修改在线设备的备注名
    /// </summary>
    public partial class EditUserNote : Form
    {
        /// <summary>
        /// Must be set before ShowDialog, because the Load handler reads it.
        /// </summary>
        public User user;

        public EditUserNote()
        {
            InitializeComponent();
        }

        private void EditUserNote_Load(object sender, EventArgs e)
        {
            txtRemark.Text = string.IsNullOrEmpty(user.RemarksName) ? user.FullName : user.RemarksName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Entering only blanks stores an empty remark, which makes the full name appear again
            // wherever the remark-or-name rule is used.
            user.RemarksName = txtRemark.Text.Trim();
            XMLOperating.SetUserRemark(user);
            DialogResult = DialogResult.OK;
        }
    }
}
