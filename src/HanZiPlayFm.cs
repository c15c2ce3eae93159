/*
 * A full-screen typing test for Chinese characters. The source text has its newlines removed and
 * is paged into six read-only reference lines of LINE_WIDTH characters, each with an editable box
 * beneath it. Every text change filters and trims the typed line, starts the timer on the first
 * change, highlights mismatches and refreshes the header statistics. When a line fills, focus
 * moves to the next line; after line six, the typed page is added to inputTextInPrePages and the
 * next page is loaded. The form closes when the timer fires, when the total typed length reaches
 * the source length, on a confirmed Escape, or when a full last page is typed. FormClosed then
 * scores the input and shows ReportFm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace galrorio
{
    public partial class HanZiPlayFm : Form
    {
        /// <summary>
        /// Characters per display line; the page is split into LINES lines of this width.
        /// </summary>
        const int LINE_WIDTH = 33;
        /// <summary>
        /// GetHeadReport uses this to fold hours into the minutes figure; for example, 1 h 5 min is
        /// shown as 65.
        /// </summary>
        const int MINUTES_PER_HOUR = 60;
        /// <summary>
        /// Point size applied to every box in resetFmContent, replacing the designer font size
        /// while keeping its family.
        /// </summary>
        const int FONTSIZE = 20;

        /// <summary>
        /// Sizes both box arrays and newlineflag; one page holds LINE_WIDTH * LINES = 198
        /// characters.
        /// </summary>
        private const int LINES = 6;

        [DllImport("user32.dll", EntryPoint = "ShowCursor", CharSet = CharSet.Auto)]
        public static extern int ShowCursor(bool flag);

        /// <summary>
        /// Index i holds the box for line i + 1, so currentline - 1 selects the active pair. The
        /// three-argument constructor fills both arrays from the designer fields.
        /// </summary>
        private RichTextBox[] tRTBs = new RichTextBox[LINES];
        private RichTextBox[] lRTBs = new RichTextBox[LINES];

        /// <summary>
        /// CompleteContent is the whole source, used for all index-by-index scoring. content is the
        /// text from the current page onward and loses 198 characters each time a page is finished.
        /// </summary>
        private string CompleteContent = "";
        private string content = "";
        /// <summary>
        /// In seconds; the constructor multiplies it by 1000 for the timer interval.
        /// </summary>
        private int timelimit = 1000;
        private string inputText = "";//在本次练习中已经输入的所有文本
        private string inputTextInPrePages = "";//在本次练习中之前页面输入的所有文本
        /// <summary>
        /// newlineflag[i] becomes true once line i + 1 has filled and focus has moved past it. This
        /// stops a full line from advancing twice. Backspace clears it.
        /// </summary>
        private bool[] newlineflag = new bool[LINES];//是否需要换行
        private string inputLineStr = "";//本行的不含输入的行字符串
        private SortedDictionary<TimeSpan, string> sd = null;
        /// <summary>
        /// 1-based active line, normally 1–6; it reaches 7 only for the moment before the next page
        /// is loaded.
        /// </summary>
        private int currentline = 1;

        /// <summary>
        /// ColorTheBoxs sets this to the typed length minus one. Each text change resets it to -1,
        /// so the next scan starts at position 0.
        /// </summary>
        private int lastColoredIndex = -1;//当前页面的最后一个有颜色TB的索引，为-1表示当前页面的TB都没有颜色。可以设置颜色的范围为0--lastColoredIndex
        /// <summary>
        /// Stays false until the first text change; that change sets startTM and starts monitor.
        /// </summary>
        private bool isStarted;

        /// <summary>
        /// Fires once the time limit has passed since the first text change, and its Tick closes
        /// the form. OnClosed disposes it.
        /// </summary>
        System.Windows.Forms.Timer monitor;
        /// <summary>
        /// Written through Program.playFm, which the constructor points at this form.
        /// </summary>
        DateTime startTM;

        public HanZiPlayFm()
        {
            InitializeComponent();
        }
        

        /// <summary>
        /// con is the source text and mtimelimit is in seconds. The input language is the installed
        /// language whose index is stored under "SelectedLanguage"; that value must parse as an
        /// integer within range.
        /// </summary>
        public HanZiPlayFm(string con,SortedDictionary<TimeSpan, string> msd,int mtimelimit)
        {
            CompleteContent = con;
            // Without newlines the source is one continuous run, split into lines purely by
            // LINE_WIDTH.
            CompleteContent = CompleteContent.Replace("\n","");
            content = CompleteContent;

            sd = msd;
            this.timelimit = mtimelimit;
            this.monitor = new System.Windows.Forms.Timer();
            this.monitor.Tick += new EventHandler(monitor_Tick);
            // For example, mtimelimit 600 gives 600000 ms, which is ten minutes.
            this.monitor.Interval = mtimelimit*1000;
            Program.playFm = this;
            Program.currentPlayFm = this;
            // Registered for the life of the form; OnClosed removes it.
            Application.AddMessageFilter(Program.filter);
            InitializeComponent();
            // Every way of closing, including the timer, goes through FormClosed and so produces a
            // report.
            this.FormClosed += new FormClosedEventHandler(HanZiPlayFm_FormClosed);
            // The arrays can only be filled after InitializeComponent has created the boxes.
            tRTBs[0] = tRTB1;
            tRTBs[1] = tRTB2;
            tRTBs[2] = tRTB3;
            tRTBs[3] = tRTB4;
            tRTBs[4] = tRTB5;
            tRTBs[5] = tRTB6;
            lRTBs[0] = lRTB1;
            lRTBs[1] = lRTB2;
            lRTBs[2] = lRTB3;
            lRTBs[3] = lRTB4;
            lRTBs[4] = lRTB5;
            lRTBs[5] = lRTB6;

            // Timing waits for the first typed change, not for the form to open.
            isStarted = false;
            startTipTB.Visible = true;

            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Maximized;

            // Centres the fixed-size panel on the maximised form; SizeChanged repeats this.
            panel1.Left = (this.Width - panel1.Width) / 2;
            panel1.Top = (this.Height - panel1.Height) / 2;

            string curlanID = Program.getInfo("SelectedLanguage");
            ImeMode = ImeMode.On;
            InputLanguage cur = InputLanguage.InstalledInputLanguages[Convert.ToInt32(curlanID)];
            InputLanguage.CurrentInputLanguage = cur;
            return;
        }
        

        /// <summary>
        /// Closing here raises FormClosed, which calls finish to score the input.
        /// </summary>
        void monitor_Tick(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Scores positionally: correct is the number of matching positions, and wrong is the typed
        /// length minus correct. Typed characters beyond the source therefore count as wrong. Score
        /// = correct − 0.5 × wrong, floored at 0; for example, 100 typed with 90 correct gives 90 −
        /// 5 = 85. The report is shown modally before the main form is made visible again.
        /// </summary>
        private void finish()
        {
            inputText = inputTextInPrePages+tRTB1.Text + tRTB2.Text + tRTB3.Text + tRTB4.Text + tRTB5.Text + tRTB6.Text;
            int count = 0;
            // A skipped or inserted character shifts every later position, so everything after it
            // fails to match.
            for (int i = 0; i < inputText.Length && i < CompleteContent.Length; i++)
            {
                if (CompleteContent[i] == inputText[i])
                    count++;
            }

            string head = this.GetHeadReport();
            double score = count - 0.5 * (inputText.Length - count);
            score = score > 0 ? score : 0;
            // The score uses default double formatting, for example "85" or "84.5".
            ReportFm report = new ReportFm(head,"Hanzi",score.ToString());
            report.ShowDialog();
            Program.mainFm.Visible = true;
        }
       
        

        private void HanZiPlayFm_FormClosed(object sender, FormClosedEventArgs e)
        {
            finish();
        }

        private void HanZiPlayFm_Load(object sender, EventArgs e)
        {
            resetFmContent(CompleteContent);  
        }

        /// <summary>
        /// Loads one page from con. TextChanged handlers are detached first so that clearing the
        /// boxes does not run charTB_TextChanged and start the timer; they are attached again at
        /// the end.
        /// </summary>
        private void resetFmContent(string con)
        {
            for (int i = 0; i < tRTBs.Length; i++)
            {
                tRTBs[i].TextChanged -= charTB_TextChanged;
                // Caps keyboard entry; charTB_TextChanged also trims longer text such as a paste.
                tRTBs[i].MaxLength = LINE_WIDTH;
            }
            content = con;

            for (int i = 0; i < tRTBs.Length; i++)
            {
                tRTBs[i].Font = new Font(tRTB1.Font.FontFamily, FONTSIZE);
                lRTBs[i].Font = new Font(tRTB1.Font.FontFamily, FONTSIZE);
            }

            for (int i = 0; i < tRTBs.Length; i++)
            {
                tRTBs[i].Text = "";
                tRTBs[i].BorderStyle = BorderStyle.None;
                lRTBs[i].BorderStyle = BorderStyle.None;
                lRTBs[i].ReadOnly = true;
                tRTBs[i].HideSelection = false;
                lRTBs[i].HideSelection = false;

                tRTBs[i].ForeColor=Color.White;
                lRTBs[i].ForeColor = Color.White;
                tRTBs[i].BackColor=Color.Black;
                lRTBs[i].BackColor = Color.Black;
            }
            headLB.ForeColor = Color.White;
            this.BackColor = Color.Black;

            for (int i = 0; i < newlineflag.Length; i++)
                newlineflag[i] = false;


            if (content.Length >= LINE_WIDTH * LINES)
            {
                lRTB1.Text = content.Substring(0, LINE_WIDTH);
                lRTB2.Text = content.Substring(LINE_WIDTH, LINE_WIDTH);
                lRTB3.Text = content.Substring(LINE_WIDTH * 2, LINE_WIDTH);
                lRTB4.Text = content.Substring(LINE_WIDTH * 3, LINE_WIDTH);
                lRTB5.Text = content.Substring(LINE_WIDTH * 4, LINE_WIDTH);
                lRTB6.Text = content.Substring(LINE_WIDTH * 5, LINE_WIDTH);
            }
            else if (content.Length >= LINE_WIDTH * 5)
            {
                
                lRTB1.Text = content.Substring(0, LINE_WIDTH);
                lRTB2.Text = content.Substring(LINE_WIDTH, LINE_WIDTH);
                lRTB3.Text = content.Substring(LINE_WIDTH * 2, LINE_WIDTH);
                lRTB4.Text = content.Substring(LINE_WIDTH * 3, LINE_WIDTH);
                lRTB5.Text = content.Substring(LINE_WIDTH * 4, LINE_WIDTH);
                lRTB6.Text = content.Substring(LINE_WIDTH * 5, content.Length - LINE_WIDTH * 5);
            }
            else if (content.Length >= LINE_WIDTH * 4)
            {
                lRTB1.Text = content.Substring(0, LINE_WIDTH);
                lRTB2.Text = content.Substring(LINE_WIDTH, LINE_WIDTH);
                lRTB3.Text = content.Substring(LINE_WIDTH * 2, LINE_WIDTH);
                lRTB4.Text = content.Substring(LINE_WIDTH * 3, LINE_WIDTH);
                lRTB5.Text = content.Substring(LINE_WIDTH * 4, content.Length - LINE_WIDTH * 4);
                lRTB6.Text = "";
            }
            else if (content.Length >= LINE_WIDTH * 3)
            {
                lRTB1.Text = content.Substring(0, LINE_WIDTH);
                lRTB2.Text = content.Substring(LINE_WIDTH, LINE_WIDTH);
                lRTB3.Text = content.Substring(LINE_WIDTH * 2, LINE_WIDTH);
                lRTB4.Text = content.Substring(LINE_WIDTH * 3, content.Length - LINE_WIDTH * 3);
                lRTB5.Text = "";
                lRTB6.Text = "";
            }
            else if (content.Length >= LINE_WIDTH * 2)
            {
                lRTB1.Text = content.Substring(0, LINE_WIDTH);
                lRTB2.Text = content.Substring(LINE_WIDTH, LINE_WIDTH);
                lRTB3.Text = content.Substring(LINE_WIDTH * 2, content.Length - LINE_WIDTH * 2);
                lRTB4.Text = "";
                lRTB5.Text = "";
                lRTB6.Text = "";
            }
            else if (content.Length >= LINE_WIDTH)
            {
                lRTB1.Text = content.Substring(0, LINE_WIDTH);
                lRTB2.Text = content.Substring(LINE_WIDTH, content.Length - LINE_WIDTH);
                lRTB3.Text = "";
                lRTB4.Text = "";
                lRTB5.Text = "";
                lRTB6.Text = "";
            }
            else if (content.Length >= 0)
            {
                // Length is never negative, so this branch takes whatever is left; empty content
                // blanks all six lines.
                lRTB1.Text = content.Substring(0, content.Length);
                lRTB2.Text = "";
                lRTB3.Text = "";
                lRTB4.Text = "";
                lRTB5.Text = "";
                lRTB6.Text = "";
            }

            // Repaints every reference character white on black, removing mismatch highlights left
            // from the previous page.
            for (int i = 0; i < lRTBs.Length; i++)
            {
                lRTBs[i].Select(0, lRTBs[i].Text.Length);
                lRTBs[i].SelectionBackColor = Color.Black;
                lRTBs[i].SelectionColor = Color.White;
                lRTBs[i].Select(0, 0);
            }

            currentline = 1;
            lastColoredIndex = -1;

            inputLineStr = lRTB1.Text;
            tRTB1.Focus();
            lRTB1.ReadOnly = true;

            for (int i = 0; i < tRTBs.Length; i++)
            {
                tRTBs[i].TextChanged += new EventHandler(charTB_TextChanged);
            }
        }
        
        /// <summary>
        /// Setting ltb.Text inside this handler raises TextChanged again, so the handler can run
        /// nested on its own output. When a nested run advances a full line, the outer run then
        /// finds newlineflag set and returns without advancing again.
        /// </summary>
        private void charTB_TextChanged(object sender, EventArgs e)
        {
            try
            {
                RichTextBox ltb = sender as RichTextBox;

                // An ASCII space becomes a full-width space, which the filter below keeps.
                if (ltb.Text.Contains(" "))
                {
                    ltb.Text = ltb.Text.Replace(" ", "　");
                }
                string ct = ltb.Text;

                // Removes every occurrence of any character whose code falls outside 19968–40869,
                // except the full-width space, and restarts the scan after each removal. For
                // example, "a中b" becomes "中".
                for (int i = 0; i < ct.Length; i++)
                {
                    if (ct[i] == '　')
                        continue;
                    char c = ct[i];
                    if (c > 40869 || c < 19968)
                    {
                        ct = ct.Replace("" + c, "");
                        i = 0;
                        continue;
                    }
                }
                ltb.Text = ct;

                // Clears earlier highlighting on the typing box and puts the caret at the end
                // before mismatches are recoloured.
                ltb.Select(0, ltb.TextLength);
                ltb.SelectionBackColor = Color.Black;
                ltb.SelectionColor = Color.White;
                ltb.Select(ltb.TextLength, 0);
                lastColoredIndex = -1;

                // Text longer than one line, for example from a paste, is cut to LINE_WIDTH.
                if (ltb.Text.Length > LINE_WIDTH)
                {
                    string substr = ltb.Text.Substring(0, LINE_WIDTH);
                    ltb.Text = substr;
                    lastColoredIndex = -1;

                }
                ltb.SelectionStart = ltb.Text.Length;
                if (!isStarted)
                {
                    isStarted = true;
                    startTipTB.Visible = false;
                    // startTM is set through Program.playFm, which refers to this form.
                    Program.playFm.startTM = System.DateTime.Now;
                    monitor.Start();
                }
                // Recolours the active line and rewrites the header.
                this.RefreshUI();

                // A full line moves input to the next line unless that line was already advanced.
                if (ltb.Text.Length == LINE_WIDTH)
                {
                    if (ltb == tRTB1 && newlineflag[0] == true)
                        return;
                    else if (ltb == tRTB2 && newlineflag[1] == true)
                        return;
                    else if (ltb == tRTB3 && newlineflag[2] == true)
                        return;
                    else if (ltb == tRTB4 && newlineflag[3] == true)
                        return;
                    else if (ltb == tRTB5 && newlineflag[4] == true)
                        return;
                    else if (ltb == tRTB6 && newlineflag[5] == true)
                        return;
                    newlineflag[currentline - 1] = true;
                    currentline++;
                    lastColoredIndex = -1;

                 

                    RichTextBox rtb = null;
                    if (currentline == 2)
                    {
                        rtb = tRTB2;
                        inputLineStr = lRTB2.Text;
                    }
                    else if (currentline == 3)
                    {
                        rtb = tRTB3;
                        inputLineStr = lRTB3.Text;
                    }
                    else if (currentline == 4)
                    {
                        rtb = tRTB4;
                        inputLineStr = lRTB4.Text;
                    }
                    else if (currentline == 5)
                    {
                        rtb = tRTB5;
                        inputLineStr = lRTB5.Text;
                    }
                    else if (currentline == 6)
                    {
                        rtb = tRTB6;
                        inputLineStr = lRTB6.Text;
                    }
                    else if (currentline == 7)
                    {
                        // The page text is saved before resetFmContent clears the boxes; the next
                        // page starts 198 characters further into content.
                        inputTextInPrePages = inputTextInPrePages + tRTB1.Text + tRTB2.Text + tRTB3.Text + tRTB4.Text + tRTB5.Text + tRTB6.Text;
                        string newcon = content.Substring(LINE_WIDTH * LINES);
                        resetFmContent(newcon);
                        // A last page of six full lines is now all typed, so the test ends.
                        if (newcon.Length == 0)
                            this.Close();
                        return;
                    }
                    // Moves the caret to the next line's box so typing continues there.
                    rtb.Focus();
                }

                // Running total across all pages, compared with the full source length below.
                inputText = inputTextInPrePages + tRTB1.Text + tRTB2.Text + tRTB3.Text + tRTB4.Text + tRTB5.Text + tRTB6.Text;
                // The test ends early once the total typed length reaches the source length,
                // whether or not the characters match.
                if (inputText.Length >= CompleteContent.Length)
                {
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                // Exceptions are reported in two message boxes rather than passed on.
                MessageBox.Show("OnTextChange Fail: " + ex.Message);
                MessageBox.Show(ex.StackTrace);
            }
        }


        /// <summary>
        /// Escape asks ConfirmFm and, on OK, stops the timer and closes the form, which runs
        /// finish. Backspace on an empty line after the first returns to the previous line. Enter,
        /// Tab, and unmodified A–Z and 0–9 keys return true, so they never reach the boxes.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                ConfirmFm cfm = new ConfirmFm();
                cfm.ShowDialog();
                if (cfm.DialogResult == DialogResult.OK)
                {
                    // If typing never began, startTM is set now so the elapsed time reported is
                    // about zero.
                    if (!isStarted)
                    {
                        Program.playFm.startTM = System.DateTime.Now;
                    }
                    this.monitor.Stop();
                    this.Close();
                    return true;
                }
            }
            else if (keyData == Keys.Back)
            {
                if (currentline > 1)
                {
                    // The box of the active line.
                    RichTextBox rtb = tRTBs[currentline - 1];
                    if (rtb.TextLength == 0)
                    {
                        // Clears the flags for both lines so the previous line can advance again
                        // once it is refilled.
                        newlineflag[currentline - 1] = false;
                        currentline--;
                        rtb = tRTBs[currentline - 1];
                        rtb.SelectionStart = rtb.TextLength;
                        newlineflag[currentline - 1] = false;
                        lastColoredIndex = -1;
                        rtb.Focus();
                        // Queues a backspace to the newly focused previous box, deleting its last
                        // character; returning true consumes the original key.
                        SendKeys.Send("{BS}");
                        return true;
                    }
                }
            }
            else if (keyData == Keys.Return)
            {
                return true;
            }
            else if (keyData >= Keys.A && keyData <= Keys.Z)
            {
                return true;
            }
            else if (keyData >= Keys.D0 && keyData <= Keys.D9)
            {
                return true;
            }
            else if (keyData == Keys.Tab)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnClosed(EventArgs e)
        {
            // The message filter added in the constructor and the close timer are released here so
            // they do not outlive this form.
            Application.RemoveMessageFilter(Program.filter);
            this.monitor.Dispose();
            base.OnClosed(e);
        }



        /// <summary>
        /// Builds a longer summary. Correct and wrong are counted only up to the shorter of typed
        /// and source length, and wrong collects the source characters at mismatched positions.
        /// Score = correct − 0.5 × wrong, with no floor. Speed is correct characters per second.
        /// The tier depends on speed × 60: at least 80, at least 60, at least 22, or below. For
        /// example, 120 correct in 100 s is 1.2/s, or 72 per minute, which is the second tier.
        /// </summary>
        private string GetFinalReport()
        {
            StringBuilder report = new StringBuilder();
            TimeSpan consumedTM = System.DateTime.Now - Program.playFm.startTM;
            report.AppendLine("共耗时:" + consumedTM.Hours + "小时" + consumedTM.Minutes + "分"+ consumedTM.Seconds + "秒");
            report.AppendLine();
            int correctCount = 0;
            StringBuilder wrong = new StringBuilder();
            inputText = inputTextInPrePages+tRTB1.Text + tRTB2.Text + tRTB3.Text + tRTB4.Text + tRTB5.Text + tRTB6.Text;
            int maxindex = CompleteContent.Length;
            if (inputText.Length <= CompleteContent.Length)
                maxindex = inputText.Length;
            for (int i = 0; i < maxindex; i++)
            {
                if (CompleteContent[i] != inputText[i])
                    wrong.Append(CompleteContent[i]);
                else
                    correctCount++;

            }

            // The #0–#3 tokens are distinct, so the order of replacement does not matter.
            string s = "共打对汉字#0个，打错汉字#1个，比赛成绩为#3分, "
                + "平均速度为#2/秒，";
                
            int incorrectCount = maxindex - correctCount;

            s = s.Replace("#0", "" + correctCount);
            s = s.Replace("#1", "" + incorrectCount);
                
            double speed = correctCount/consumedTM.TotalSeconds;
            // Truncates rather than rounds; for example, 1.23456 becomes "1.234".
            string speedstr = speed.ToString();
            if (speedstr.Length >= 5)
                speedstr = speedstr.Substring(0, 5);

            s = s.Replace("#2", speedstr);
            s = s.Replace("#3", "" + (correctCount * 1.00 - incorrectCount*0.5));

            if(speed*60>=80)
                s+="已达到汉字输入一级水平，恭喜你！";
            else if(speed*60>=60)
                s += "已达到汉字输入二级水平，恭喜你！";
            else if (speed * 60 >= 22)
                s += "已达到汉字输入三级水平，恭喜你！";
            else 
                s += "未达标，请再接再厉！";
                
            report.AppendLine(s);
            report.AppendLine("打错的汉字有:" + wrong.ToString());
            report.AppendLine();

            return report.ToString();
        }

        /// <summary>
        /// Fills the header template shown in headLB and passed to ReportFm. Elapsed time runs from
        /// startTM; counts are positional, as in GetFinalReport.
        /// </summary>
        private string GetHeadReport()
        {
            StringBuilder report = new StringBuilder();
            TimeSpan consumedTM = System.DateTime.Now - Program.playFm.startTM;

            int correctCount = 0;
            StringBuilder wrong = new StringBuilder();
            inputText = inputTextInPrePages+tRTB1.Text + tRTB2.Text + tRTB3.Text + tRTB4.Text + tRTB5.Text + tRTB6.Text;
            int maxindex = CompleteContent.Length;
            if (inputText.Length <= CompleteContent.Length)
                maxindex = inputText.Length;
            for (int i = 0; i < maxindex; i++)
            {
                if (CompleteContent[i] != inputText[i])
                    wrong.Append(CompleteContent[i]);
                else
                    correctCount++;

            }
            report.Append("柜员号："+"#700000"+"          "+"姓名： "+"#80"+
                "\r\n已用时间: "+"#10"+"分 "+"#20"+"秒    输入总数:  "
                +"#30"+" 个   其中正确: "+"#40"+" 个\r\n输入速度: "
                +"#5000"+" 个／分   准 确 率: "+"#6000"+" ％");

            // Hours are folded into minutes; for example, 1 h 2 min gives "62". Seconds are shown
            // separately.
            string tmpstr = (consumedTM.Hours * MINUTES_PER_HOUR + consumedTM.Minutes).ToString();
            // The shortfall from a width of 3 is passed to Util.AppendBS with the value.
            tmpstr = Util.AppendBS(tmpstr, 3 - tmpstr.Length);
            report=report.Replace("#10",tmpstr);

            tmpstr = consumedTM.Seconds.ToString();
            tmpstr = Util.AppendBS(tmpstr, 3 - tmpstr.Length);
            report = report.Replace("#20", tmpstr);
                
            tmpstr = inputText.Length.ToString();
            tmpstr = Util.AppendBS(tmpstr, 3 - tmpstr.Length);
            report = report.Replace("#30", tmpstr);
                
            tmpstr = correctCount.ToString();
            tmpstr = Util.AppendBS(tmpstr, 3 - tmpstr.Length);
            report = report.Replace("#40", tmpstr);

            // Counts every typed character, not only correct ones; for example, 90 characters in
            // 1.5 minutes gives 60.
            double speed = inputText.Length / consumedTM.TotalMinutes;
            string speedstr = speed.ToString();
            // Truncated to 5 characters, then passed to Util.AppendBS until it is 5 long.
            if (speedstr.Length >= 5)
                speedstr = speedstr.Substring(0, 5);
            while (speedstr.Length < 5)
            {
                speedstr = Util.AppendBS(speedstr, 5 - speedstr.Length);
            }

            report = report.Replace("#5000", speedstr);


            // Accuracy is shown as "0.00" when nothing is correct. Otherwise it is correct / typed
            // × 100, since the 0.1 factors cancel; for example, 45 of 50 gives 90.
            speedstr = "0.00";

            if (correctCount != 0)
                speedstr = (correctCount*0.1/(inputText.Length*0.1) * 100).ToString();
            if (speedstr.Length >= 5)
                speedstr = speedstr.Substring(0, 5);

            while (speedstr.Length < 5)
            {
                speedstr = Util.AppendBS(speedstr, 5 - speedstr.Length);
            }

            report = report.Replace("#6000", speedstr);
                
            // Employee ID and name come from Program.getInfo.
            report = report.Replace("#700000", Program.getInfo("EmpID"));
            report = report.Replace("#80", Program.getInfo("EmpName"));
            

            
            return report.ToString();
        }



        /// <summary>
        /// Compares the active line's reference text with its typed text from lastColoredIndex
        /// onward and highlights the differences.
        /// </summary>
        private void RefreshUI()
        {
            RichTextBox ltb = lRTBs[currentline - 1];
            RichTextBox ttb = tRTBs[currentline - 1];
            int[] indexs = GetDifferencesIndexs(ltb.Text, ttb.Text, lastColoredIndex);
            ColorTheBoxs(indexs, ltb, ttb);
        }


        //int[] indexs of the differences in current string
        private int[] GetDifferencesIndexs(string target, string current, int lastIndex)
        {
            // The end of the list is marked by -1. Boxes are trimmed to 33 characters, so the
            // mismatches fit and at least one -1 always follows them.
            int[] indexs = new int[50];
            for (int i = 0; i < 50;i++ )
            {
                indexs[i] = -1;
            }

            // Empty input has no mismatches, so every slot stays -1.
            if(current.Length==0)
                return indexs;
            if (lastIndex == -1)
                lastIndex = 0;
            LinkedList<int> idxl = new LinkedList<int>();
            // Compares position by position and stops at the shorter string.
            for (int i = lastIndex; i < current.Length && i < target.Length; i++)
            {
                if (target[i] != current[i])
                    idxl.AddLast(i);
            }

            // Writes the mismatch positions in ascending order at the front of the array.
            idxl.CopyTo(indexs, 0);


            return  indexs;

        }

        /// <summary>
        /// Groups consecutive indices into runs and highlights each run black on white in both
        /// boxes. For example, [2,3,4,7,-1,...] gives runs (2,3) and (7,1). It then records the
        /// typed length minus one in lastColoredIndex, resets the reference text after the caret
        /// and rewrites the header.
        /// </summary>
        private void ColorTheBoxs(int[] indexs,RichTextBox ltb,RichTextBox ttb)
        {
             
            ttb.DeselectAll();
            ltb.DeselectAll();
            int tLen = ttb.TextLength;
            for (int i = 0; indexs[i] != -1; i++)
            {
                int j = i;
                // Extends the run while the next index is exactly one more; the -1 terminator ends
                // it.
                while (indexs[i] != -1 && indexs[i] == indexs[i + 1] - 1)
                {
                    i++;
                }

                ttb.Select(indexs[j], i - j + 1);
                ttb.SelectionBackColor = Color.White;
                ttb.SelectionColor=Color.Black;
                ttb.Select(tLen, 0);

                ltb.Select(indexs[j], i - j + 1);
                ltb.SelectionBackColor=Color.White;
                ltb.SelectionColor=Color.Black;
                ltb.Select(tLen,0);
            }
            lastColoredIndex = tLen-1;


            // The length runs far past the line's end so the whole untyped reference tail is
            // repainted white on black.
            ltb.Select(tLen, this.Width - tLen);
            ltb.SelectionBackColor = Color.Black;
            ltb.SelectionColor=Color.White;
            ttb.SelectionBackColor = Color.Black;
            ttb.SelectionColor=Color.White;

            ttb.Select(tLen, 0);
            ttb.SelectionStart = tLen;
            ttb.SelectionLength = 0;

            ltb.SelectionStart = tLen;
            ltb.SelectionLength = 0;

            // The header statistics are refreshed on every recolour.
            this.headLB.Text = GetHeadReport();
        }

        /// <summary>
        /// Same grouping as ColorTheBoxs, except that both boxes are first repainted fully white on
        /// black and the caret position, not the text length, marks where highlighting ends.
        /// </summary>
        private void ColorTheBoxsBak(int[] indexs, RichTextBox ltb, RichTextBox ttb)
        {
            ltb.DeselectAll();
            ttb.DeselectAll();
            int selectStart = ttb.SelectionStart;

            ltb.Select(0, ltb.Text.Length);
            ltb.SelectionBackColor = Color.Black;
            ltb.SelectionColor = Color.White;
            ltb.Select(selectStart, 0);

            ttb.Select(0, ttb.Text.Length);
            ttb.SelectionBackColor = Color.Black;
            ttb.SelectionColor = Color.White;
            ttb.Select(selectStart, 0);

            for (int i = 0; indexs[i] != -1; i++)
            {
                int j = i;
                while (indexs[i] != -1 && indexs[i] == indexs[i + 1] - 1)
                {
                    i++;
                }

                ttb.Select(indexs[j], i - j + 1);
                ttb.SelectionBackColor = Color.White;
                ttb.SelectionColor = Color.Black;
                ttb.Select(selectStart, 0);

                ltb.Select(indexs[j], i - j + 1);
                ltb.SelectionBackColor = Color.White;
                ltb.SelectionColor = Color.Black;
                ltb.Select(selectStart, 0);
            }
            // The caret position minus one becomes the last coloured index.
            lastColoredIndex = selectStart - 1;


            ltb.Select(selectStart, this.Width - selectStart);
            ttb.SelectionBackColor = Color.Black;
            ttb.SelectionColor = Color.White;
            ltb.SelectionBackColor = Color.Black;
            ltb.SelectionColor = Color.White;

            ttb.Select(selectStart, 0);
            ttb.SelectionStart = selectStart;
            ttb.SelectionLength = 0;

            ltb.SelectionStart = selectStart;
            ltb.SelectionLength = 0;

            this.headLB.Text = GetHeadReport();
        }

        /// <summary>
        /// Keeps the panel centred whenever the form is resized or maximised.
        /// </summary>
        private void HanZiPlayFm_SizeChanged(object sender, EventArgs e)
        {
            panel1.Left = (this.Width - panel1.Width) / 2;
            panel1.Top = (this.Height - panel1.Height) / 2;
        }
    }
}
