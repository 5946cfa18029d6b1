/*
 * Login dialog that pre-fills the account remembered in the configuration. For a non-blank trimmed
 * account it saves the account with the current time, sets IsLogin and closes, and the caller
 * checks IsLogin after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace TelleTro {
    public partial class frmLogin : Form {
        //是否已登录, Program据此打开主窗体
        public bool IsLogin = false;

        public frmLogin() {
            InitializeComponent();
        }

        private void frmLogin_Load(object sender, EventArgs e) {
            txtAccount.Text = ConfigFile.Ini_Soft_LoginAccount;
        }

        private void btnLogin_Click(object sender, EventArgs e) {
            string account = txtAccount.Text.Trim();
            if (account == "") {
                MessageBox.Show("请输入登录账号!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning early leaves IsLogin false and the dialog open when the account is
                // blank or only whitespace.
                txtAccount.Focus();
                return;
            }
            //记住账号和登录时间
            ConfigFile.Ini_Soft_LoginAccount = account;
            ConfigFile.Ini_Soft_LastLogin = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            IsLogin = true;
            this.Close();
        }
    }
}
