/*
 * Offers two routes. Login sends the employee and authority details to the server through Util
 * and, on success, records them in Program's session info. Practice only sets Local. Both routes
 * then hide this form and show ProjectsFm modally.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace galrorio
{
    /// <summary>
    /// 登录窗口：柜员登录考试服务器，或进入练习模式
    /// </summary>
    public partial class LoginFm : Form
    {
        public LoginFm()
        {
            InitializeComponent();
        }

        private void LoginBT_Click(object sender, EventArgs e)
        {
            if (EmpIDTB.Text == "")
            {
                MessageBox.Show("请输入柜员号！");
                return;
            }

            // The flag is stored as the text "True" or "False", which is the form in which session
            // values are compared.
            string authority = AuthorizedCB.Checked ? "True" : "False";
            NameValueCollection nc = Util.CreateLoginPackage(EmpIDTB.Text, Program.getInfo("ServerIP"), authority, SupervisorTB.Text);
            // On failure the form simply stays open so the user can retry.
            if (!Util.CallLogin(nc))
                return;

            Program.AddInfo("EmpID", EmpIDTB.Text);
            Program.AddInfo("isAuthorizedLogin", authority);
            Program.AddInfo("SupervisorEmpID", SupervisorTB.Text);
            ShowProjects();
        }

        private void PracticeBT_Click(object sender, EventArgs e)
        {
            // No EmpID is stored in practice mode, so getInfo("EmpID") returns null afterwards.
            Program.AddInfo("Local", "True");
            ShowProjects();
        }

        /// <summary>
        /// 主窗口关闭后程序结束
        /// </summary>
        private void ShowProjects()
        {
            this.Hide();
            ProjectsFm fm = new ProjectsFm();
            fm.ShowDialog();
            // This is the form passed to Application.Run, so closing it after ProjectsFm returns
            // ends the program.
            this.Close();
        }

        private void AuthorizedCB_CheckedChanged(object sender, EventArgs e)
        {
            // The supervisor ID box is editable only while authorized login is checked.
            SupervisorTB.Enabled = AuthorizedCB.Checked;
        }

        private void mmc1_MmcClick(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
