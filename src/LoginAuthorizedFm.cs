/*
 * Confirms an exam start when the login was authorized. The typed supervisor ID must equal the one
 * stored at login, and a fingerprint check runs when configured. Only a full pass sets
 * DialogResult to OK; any failure shows a message and leaves the dialog open.
 */
using System;
using System.Windows.Forms;

namespace galrorio
{
    /// <summary>
    /// 授权登录时由登录时填写的授权柜员确认开考；需要指纹验证时验证授权柜员的指纹
    /// </summary>
    public partial class LoginAuthorizedFm : Form
    {
        public LoginAuthorizedFm()
        {
            InitializeComponent();
        }

        private void OKBT_Click(object sender, EventArgs e)
        {
            if (SupervisorTB.Text == "")
            {
                MessageBox.Show("请输入授权柜员号！");
                return;
            }
            if (SupervisorTB.Text != Program.getInfo("SupervisorEmpID"))
            {
                MessageBox.Show("授权柜员号与登录时的授权柜员不符！");
                return;
            }
            // This is an exact string match against the config value read in Main.
            if (Program.getInfo("isFingerPrintVerify") == "True")
            {
                FingerPrint fp = new FingerPrint("1001", Program.getInfo("EmpOrgID"), SupervisorTB.Text);
                // VerifyFinger runs only if GetFinger succeeds.
                if (!(fp.GetFinger() && fp.VerifyFinger()))
                {
                    MessageBox.Show("授权柜员指纹验证失败");
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
