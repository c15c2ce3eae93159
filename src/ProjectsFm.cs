/*
 * Runs the exam menu window: it shows the operator's remaining exam time, lets them pick an input
 * language, and opens the character-entry or form-entry exercise after time and identity checks. A
 * one-second timer counts elapsedSec and recomputes the time left from the end time and server
 * time in Program's info store, closing the window when it runs out. Both exercise buttons call
 * GetCfg to reload file names from the server, refuse to start with under five minutes left, then
 * require an authorized-login dialog or a fingerprint check before hiding this window behind the
 * modal exercise form. Practice mode, marked by the Local flag, skips the server calls and checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Specialized;
using DevComponents.DotNetBar;
using LitJson;
namespace galrorio
{
    public partial class ProjectsFm : Form
    {
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can touch the labels directly.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        private Point FormLocation;     // Form location
        private Point mouseOffset;
        /// <summary>
        /// Minimum time in seconds that must remain before an exercise may start; it is also passed
        /// to the exercise forms.
        /// </summary>
        private const int INTERVAL = 300;//减时间
        private Label msgLB;
        int leftMinutes = 0;
        int leftSeconds = 0;
        /// <summary>
        /// Seconds since the window was created, one per tick; updateLeftTime subtracts it from the
        /// server time span.
        /// </summary>
        int elapsedSec = 0;
        string msg = "您的考试时间剩余#1分#2秒";
        private bool isMouseDown = false;        // Is mouse down on form
        public ProjectsFm()
        {
            InitializeComponent();
            // Program.mainFm points at this window, which the timer closes when time runs out.
            Program.mainFm = this;
            
            refreshTimer = new System.Windows.Forms.Timer();
            refreshTimer.Tick += new EventHandler(refreshTimer_Tick);
            refreshTimer.Enabled = true;
            refreshTimer.Interval = 1000;
            refreshTimer.Start();
            FormClosing+=new FormClosingEventHandler(ProjectsFm_FormClosing);
            this.IMEsCB.SelectedIndexChanged += new EventHandler(IMEsCB_SelectedIndexChanged);
            InitIME();
            this.ImeMode = ImeMode.On;
            // The combo box index maps straight into the installed languages only because InitIME
            // filled the box in that collection's order.
            InputLanguage inputlanguage = InputLanguage.InstalledInputLanguages[IMEsCB.SelectedIndex];
            InputLanguage.CurrentInputLanguage = inputlanguage;

            FingerHintLB.Visible = false;
            msgLB.Visible = true;
        }

        private void ProjectsFm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No logout is sent in practice mode; otherwise the operator's EmpID is logged out
            // whenever the window closes, including the timer's forced close.
            if (Program.getInfo("Local") == "True") return;

            NameValueCollection logoutArgs;
            logoutArgs = Util.CreateLogoutPackage(Program.getInfo("EmpID"));
            Util.CallLogout(logoutArgs);
        }
        private void IMEsCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ImeMode = ImeMode.On;
            InputLanguage inputlanguage = InputLanguage.InstalledInputLanguages[IMEsCB.SelectedIndex];
            InputLanguage.CurrentInputLanguage = inputlanguage;

        }
        private void InitIME()
        {
            InputLanguageCollection ilc = InputLanguage.InstalledInputLanguages;
            int i = 0;
            // The saved layout name is compared with each installed layout's name; if nothing was
            // saved or no name matches, i stays 0 and the first installed language is selected.
            NameValueCollection cfg = Util.getCfg(new string[]{"CurrentIME"});
            string imeIndex = cfg.Get("CurrentIME");
            foreach (InputLanguage il in ilc)
            {
                IMEsCB.Items.Add(il.LayoutName);
                if (imeIndex != null)
                if ( imeIndex == il.LayoutName)
                    i = IMEsCB.Items.Count-1;
            }
            IMEsCB.SelectedIndex = i;
        }

        
        /// <summary>
        /// Remaining time is recomputed from fixed server values on each tick. Example: EndTime
        /// 10:30:00, server time 10:00:00, elapsedSec 65 gives 1800 - 65 = 1735 s, i.e. 28 min 55
        /// s.
        /// </summary>
        private void updateLeftTime()
        {
            // Practice mode pins the time at 5:00 on every tick, so the zero check in
            // refreshTimer_Tick never fires there.
            if (Program.getInfo("Local") == "True")
            {
                this.leftMinutes = 5;
                this.leftSeconds = 0;
                msgLB.Text = "当前模式是练习模式，将不计分！";
                BiaoshiBankLB.Visible = false;
                HanziBankLB.Visible = false;
                return;
            }
            
            TimeSpan tSpan  = Convert.ToDateTime(Program.getInfo("EndTime")) - Convert.ToDateTime(Program.getInfo("CurrentServerTime"));
            // Integer division truncates toward zero, so past the end time, e.g. -65 s, both parts
            // go negative (-1 min and -5 s), and their sum still reads as expired.
            int leftSec = (int)tSpan.TotalSeconds - elapsedSec;
            leftMinutes = leftSec / 60;
            leftSeconds = leftSec % 60;
            BiaoshiBankLB.Visible = true;
            HanziBankLB.Visible = true;
        }

        // Update displayed value
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            elapsedSec++;
            updateLeftTime();
            // Zero or negative remaining seconds end the exam; the timer is stopped first so no
            // further tick fires while the message box is open.
            if (leftMinutes * 60 + leftSeconds <= 0)
            {
                refreshTimer.Stop();
                MessageBox.Show("时间到，考试结束，强行交卷！提交成绩后程序将自行关闭。");
                Program.mainFm.Close();
            }
            // Formats from the template in msg rather than msgLB.Text, because the label text has
            // already had its placeholders replaced. Practice mode keeps its own notice.
            if (Program.getInfo("Local") != "True")
                msgLB.Text = msg.Replace("#1", leftMinutes.ToString()).Replace("#2", leftSeconds.ToString());
            this.Update();
        }

        /// <summary>
        /// Fetches the exam configuration at load time to label each button with its question bank;
        /// on a network or parsing error it shows a message and closes the window.
        /// </summary>
        private void ShowBankCfg()
        {
            try
            {
                NetworkUtil.HttpClient client = new NetworkUtil.HttpClient();
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("EmpID", Program.getInfo("EmpID"));
                string serverIP = Program.getInfo("ServerIP");
                string url = "http://" + serverIP + "/Interface/Examination.ashx?Action=Config";
                string retString = client.PostData(url, nvc);

                JsonData js = JsonMapper.ToObject(retString);

                string hanziFile = js["HanziFile"].ToString();
                // A Hanzi value of "0" selects the first bank caption and any other value the
                // second; the Biaoshi value is shown as sent.
                if (js["Hanzi"].ToString() == "0")
                {
                    HanziBankLB.Text = "考试题库：达标";
                }
                else {
                    HanziBankLB.Text = "考试题库：比赛";
                }

                BiaoshiBankLB.Text = "考试题库：" + js["Biaoshi"].ToString();
            }
            catch (Exception err)
            {
                MessageBox.Show("网络故障,请重新启动程序！" + err.Message);
                this.Close();
            }
        }
        //获取配置信息，失败时关闭窗体并返回 false
        private bool GetCfg()
        {
            try
            {
                NetworkUtil.HttpClient client = new NetworkUtil.HttpClient();
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("EmpID", Program.getInfo("EmpID"));
                string serverIP = Program.getInfo("ServerIP");
                string url = "http://" + serverIP + "/Interface/Examination.ashx?Action=Config";
                string retString = client.PostData(url, nvc);

                JsonData js = JsonMapper.ToObject(retString);

                string hanziFile = js["HanziFile"].ToString();
                string biaoshiFile = js["BiaoshiFile"].ToString();
                string dbFileName = js["BsDb"].ToString();


                // The file names and the database flag go into Program's info store, where the
                // button handlers read them back after this returns true.
                Program.AddInfo("HanziFile", hanziFile);
                Program.AddInfo("BiaoshiFile", biaoshiFile);
                Program.AddInfo("BiaoshiDb",dbFileName);

                // Remaining time is recomputed here so the caller's five-minute check uses fresh
                // values.
                updateLeftTime();
                msgLB.Text = msgLB.Text.Replace("#1", leftMinutes.ToString()).Replace("#2", leftSeconds.ToString());
            }
            catch (Exception err)
            {
                MessageBox.Show("网络故障,请重新启动程序！" + err.Message);
                this.Close();                
                return false;
            }
            return true;
        }
        private void SaveIMECfg()
        {
            this.ImeMode = ImeMode.On;
            NameValueCollection ncv = new NameValueCollection();
            // The layout name is saved to the config so InitIME can reselect it at the next start;
            // the index goes to Program's info store.
            ncv.Add("CurrentIME", IMEsCB.Text);
            Util.setCfg(ncv);

            Program.AddInfo("SelectedLanguage", IMEsCB.SelectedIndex.ToString());
            
        }
        
        private void HanziBT_Click(object sender, EventArgs e)
        {
            if (Program.getInfo("Local") == "True")
            {
                this.Hide();
                HanziEntryFm hanziFm = new HanziEntryFm();
                hanziFm.ShowDialog();
                this.Show();
                return;
            }

            // Refreshes the file names and remaining time from the server before the time check;
            // on a network error GetCfg closes the form and this method stops.
            if (!GetCfg()) return;
            // Only whole minutes count: 5 min 30 s gives 300, which is not below INTERVAL and is
            // allowed, while 4 min 59 s gives 240 and is refused.
            if (leftMinutes * 60 < INTERVAL)
            {
                MessageBox.Show("考试剩余时间不足5分钟，无法继续考试!");
                return;
            }

            // With authorized login enabled, the dialog takes the place of the fingerprint check
            // and must return OK to continue.
            if (Program.getInfo("isAuthorizedLogin") == "True")
            {
                LoginAuthorizedFm fm = new LoginAuthorizedFm();
                fm.ShowDialog();
                if (fm.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }
            else
            {
                //指纹验证
                    if (!VerifyFinger()) return;
            }
            SaveIMECfg();
            //打开文件
            HanZiPlayFm playform = new HanZiPlayFm(Program.getInfo("HanziFile"),new SortedDictionary<TimeSpan,string>(), INTERVAL);
            // The window stays hidden while the modal exercise runs, then reappears with the time
            // label restored in place of the fingerprint hint.
            this.Hide();
            playform.ShowDialog();
            this.Show();
            msgLB.Visible = true;
            FingerHintLB.Visible = false;
            this.Update();
        }

        private bool  VerifyFinger() 
        {
            // The fingerprint check runs only when isFingerPrintVerify is "True"; otherwise this
            // returns true at once. The hint is shown and painted before capture, since the native
            // calls block the UI thread.
            if (Program.getInfo("isFingerPrintVerify") == "True")
            {
                msgLB.Visible = false;
                FingerHintLB.Visible = true;
                this.Update();
                FingerPrint fp = new FingerPrint("1001", Program.getInfo("EmpOrgID"), Program.getInfo("EmpID"));
                bool access = false;
                // VerifyFinger is called only after a successful capture, because it matches
                // against the feature data that GetFinger stored.
                if (fp.GetFinger())
                    access = fp.VerifyFinger();
                if (!access)
                {
                        MessageBox.Show("柜员指纹验证失败");
                        FingerHintLB.Visible = false;
                        msgLB.Visible = true;
                        
                        return false;
                }
            }
            msgLB.Visible = true;
            FingerHintLB.Visible = false;
            this.Update();
            return true;
        }

        private void BiaoshiBT_Click(object sender, EventArgs e)
        {
            if (Program.getInfo("Local") == "True")
            {
                BiaoshiEntryFm biaoshiFm = new BiaoshiEntryFm();
                this.Hide();
                biaoshiFm.ShowDialog();
                this.Show();
                return;
            }
            if (!GetCfg()) return;

            if (leftMinutes * 60 < INTERVAL)
            {
                MessageBox.Show("考试剩余时间不足5分钟，无法继续考试!");
                return;
            }

            if (Program.getInfo("isAuthorizedLogin") == "True")
            {
                LoginAuthorizedFm fm = new LoginAuthorizedFm();
                fm.ShowDialog();
                if (fm.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }
            else
            {
                //指纹验证
                    if (!VerifyFinger()) return;
            }

            //打开文件
            string s = Program.getInfo("BiaoshiFile");
            // The file text is split on newlines and vertical bars into at most 421 elements;
            // because of the count argument, the last element keeps any remaining text unsplit.
            string[] lines = s.Split(new char[] { '\n','|'},421);
            this.Hide() ;
            string dbName = Program.getInfo("BiaoshiDb");
            // BiaoshiDb "0" opens one exercise form and "1" the other; any other value opens
            // neither, and the window simply reappears.
            if(dbName =="0"){
                //达标
                BiaoShiPlayFm playForm = new BiaoShiPlayFm(lines, INTERVAL);
                playForm.ShowDialog();
            }
            if (dbName == "1")
            {
                //比赛
                BiaoShiPlayBiSai playForm = new BiaoShiPlayBiSai(lines, INTERVAL);
                playForm.ShowDialog();
            }

            this.Show();
            msgLB.Visible = true;
            FingerHintLB.Visible = false;
            this.Update();
        }

        private void ViewScoreBT_Click(object sender, EventArgs e)
        {
            if(Program.getInfo("Local") == "True")
            {    
            return;
            }
            try
            {
                NetworkUtil.HttpClient client = new NetworkUtil.HttpClient();
                NameValueCollection nvc = new NameValueCollection();
                nvc.Add("EmpID", Program.getInfo("EmpID"));
                nvc.Add("ExID", Program.getInfo("ExID"));
                string serverIP = Program.getInfo("ServerIP");
                string url = "http://" + serverIP + "/Interface/Examination.ashx?Action=ViewScore";
                string retString = client.PostData(url, nvc);

                JsonData js = JsonMapper.ToObject(retString);

                string hanziScore = js["HanziScore"].ToString();
                string biaoshiScore = js["BiaoshiScore"].ToString();
                // An empty score is shown as a placeholder word; unlike the other server calls, a
                // failure here leaves the window open.
                if (hanziScore == "")
                    hanziScore = "无";
                if (biaoshiScore == "")
                    biaoshiScore = "无";
                MessageBox.Show("汉字最好成绩： " + hanziScore + "  表式最好成绩: " + biaoshiScore);
            }
            catch (Exception err)
            {
                MessageBox.Show("网络故障,请重新启动程序！" + err.Message);
            }
        }

        private void CloseBT_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ProjectsFm_Load(object sender, EventArgs e)
        {

            // Practice mode shows a notice and a title suffix. Otherwise the span is computed
            // before ShowBankCfg, which may close the window on error. The values set here are
            // overwritten by updateLeftTime on the first tick.
            if (Program.getInfo("Local") == "True")
            {
                this.leftMinutes = 5;
                this.leftSeconds = 0;
                MessageBox.Show("当前模式是练习模式，不会记录分数。如您要考试请退出重进！");
                this.TitleLB.Text = "台州农信达标系统----" + "练习模式";
                
            }
            else
            {
                this.TitleLB.Text = "台州农信达标系统----" + "[" + Program.getInfo("EmpID") + "]-" + Program.getInfo("EmpName") ;
                TimeSpan tSpan = Convert.ToDateTime(Program.getInfo("EndTime")) - Convert.ToDateTime(Program.getInfo("CurrentServerTime"));
                ShowBankCfg();
                // TotalMinutes is truncated and Seconds is the seconds component, so a span of
                // 29:40 gives 29 and 40.
                this.leftMinutes = (int)tSpan.TotalMinutes;
                this.leftSeconds = tSpan.Seconds;
            }
        }
        // Mouse-down: Top, left or not on the form at all
        private void ProjectsFm_MouseDown(object sender, MouseEventArgs e)
        {
            // The left button starts a drag of the borderless window, recording where both the
            // form and the cursor were.
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // Set flag
                this.isMouseDown = true;

                // Record form's location
                this.FormLocation = this.Location;

                // Record starting mouse position
                mouseOffset = Control.MousePosition;
            }
        }
        // Mouse move
        private void ProjectsFm_MouseMove(object sender, MouseEventArgs e)
        {
            int mouseX = 0;
            int mouseY = 0;

            // Drag if mouse is down
            if (isMouseDown)
            {
                // Calculate new form location
                Point mousePos = Control.MousePosition;
                // The form moves by the cursor's movement since mouse-down: start (100,100) and
                // now (130,90) give mouseX -30 and mouseY 10, shifting the form 30 right and 10
                // up.
                mouseX = mouseOffset.X - mousePos.X;
                mouseY = mouseOffset.Y - mousePos.Y;
                this.Location = new Point(this.FormLocation.X - mouseX, this.FormLocation.Y - mouseY);
            }
        }
        // Mouse up - reset down flag
        private void ProjectsFm_MouseUp(object sender, MouseEventArgs e)
        {
            this.isMouseDown = false;
        }
    }
}
