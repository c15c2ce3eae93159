/*
 * Shows the result of a finished test and, unless the session is in local practice mode, posts the
 * score to the exam server when the window closes. The constructor keeps type and score for that
 * post and hooks the closing handler. The OK button only closes the form, so the hand-in runs the
 * same way whether the report is closed from OK or any other way.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using LitJson;

namespace galrorio
{
    /// <summary>
    /// 考试结束后显示成绩；非练习模式时关闭窗口即把成绩交给考试服务器
    /// </summary>
    public partial class ReportFm : Form
    {
        private string type;
        private string score;

        public ReportFm(string head, string type, string score)
        {
            InitializeComponent();
            this.type = type;
            this.score = score;
            headLB.Text = head;
            scoreLB.Text = "本次成绩：" + score + " 分";
            FormClosing += new FormClosingEventHandler(ReportFm_FormClosing);
        }

        /// <summary>
        /// e.Cancel is never set here, so a failed hand-in cannot keep the report open.
        /// </summary>
        private void ReportFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 练习模式不计分
            if (Program.getInfo("Local") == "True") return;

            try
            {
                NetworkUtil.HttpClient client = new NetworkUtil.HttpClient();
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("EmpID", Program.getInfo("EmpID"));
                nvc.Add("ExID", Program.getInfo("ExID"));
                nvc.Add("Type", type);
                nvc.Add("Score", score);
                // The server address is read from the session info, so ServerIP must already be
                // stored when a report closes outside practice mode.
                string url = "http://" + Program.getInfo("ServerIP") + "/Interface/Examination.ashx?Action=HandIn";
                JsonData js = JsonMapper.ToObject(client.PostData(url, nvc));
                // Any reply other than HandIn "True" is turned into an exception, so it ends in
                // the same failure message as a network error.
                if (js["HandIn"].ToString() != "True")
                    throw new Exception();
            }
            catch (Exception x)
            {
                // 交卷失败只提示，窗口照常关闭
                MessageBox.Show("成绩提交失败，请联系管理员！");
            }
        }

        private void OKBT_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
