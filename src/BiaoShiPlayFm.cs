/*
 * Runs a timed table-entry test in which 420 source fields are shown 105 at a time as labels
 * beside input boxes, and each Enter stores the active box's text in inputs and moves on. The
 * first keystroke starts both the elapsed clock and the close timer. Escape (once confirmed), the
 * timer or the 420th Enter closes the form. While the form is open it is Program.currentPlayFm and
 * the shared mouse filter is installed. On close, the filter is removed, the non-empty answers are
 * checked against the trimmed fields, and the score goes to ReportFm. The subclass changes only
 * Score.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace galrorio
{
    /// <summary>
    /// 表式录入考试（达标题库）：420 个字段分 4 块，每块 5 列、每列 21 个，与 BiaoshiEntryFm 打印的版式相同。
    /// 按顺序录入，回车进入下一个字段，一块的最后一个字段之后进入下一块。成绩为录对的字段数。
    /// </summary>
    public partial class BiaoShiPlayFm : Form
    {
        /// <summary>
        /// 420 / 105 gives four blocks, and 105 / 21 gives five columns per block.
        /// </summary>
        public const int FIELDS = 420;
        public const int BLOCK = 105;
        public const int ROWS = 21;

        private string[] fields;
        private string[] inputs = new string[FIELDS];
        private Label[] sourceLBs = new Label[BLOCK];
        private TextBox[] inputTBs = new TextBox[BLOCK];
        private int current = 0;//正在录入的字段序号
        private bool isStarted;
        private DateTime startTM;
        private System.Windows.Forms.Timer monitor;

        public BiaoShiPlayFm(string[] fields, int seconds)
        {
            this.fields = fields;
            InitializeComponent();
            // 秒数到了关闭窗体，与 HanZiPlayFm 的 monitor 相同
            monitor = new System.Windows.Forms.Timer();
            // seconds must be at least 1, because a WinForms Timer rejects an interval below 1 ms.
            // The timer is only started at the first keystroke.
            monitor.Interval = seconds * 1000;
            monitor.Tick += new EventHandler(monitor_Tick);
            // The filter swallows mouse button messages aimed at controls on currentPlayFm, so
            // entry stays keyboard-only until FormClosed removes the filter.
            Program.currentPlayFm = this;
            Application.AddMessageFilter(Program.filter);
            FormClosed += new FormClosedEventHandler(BiaoShiPlayFm_FormClosed);

            for (int i = 0; i < BLOCK; i++)
            {
                // Boxes fill each column from top to bottom. For example, i = 22 is column 1, row
                // 1, giving x = 220 and y = 138. The label sits 3 px lower and the box 95 px to
                // the right.
                Point cell = new Point(20 + i / ROWS * 200, 110 + i % ROWS * 28);
                sourceLBs[i] = new Label();
                sourceLBs[i].Location = new Point(cell.X, cell.Y + 3);
                sourceLBs[i].Size = new Size(90, 20);
                sourceLBs[i].TextAlign = ContentAlignment.MiddleRight;
                inputTBs[i] = new TextBox();
                inputTBs[i].Location = new Point(cell.X + 95, cell.Y);
                inputTBs[i].Size = new Size(90, 21);
                inputTBs[i].ForeColor = Color.Black;
                inputTBs[i].TextChanged += new EventHandler(inputTB_TextChanged);
                Controls.Add(sourceLBs[i]);
                Controls.Add(inputTBs[i]);
            }
            ShowBlock(0);
        }

        /// <summary>
        /// 字段 index 的原文；题库不足 420 个字段时其余为空
        /// </summary>
        private string Field(int index)
        {
            // Count also trims the input, so leading or trailing spaces never decide a match.
            return index < fields.Length ? fields[index].Trim() : "";
        }

        private void ShowBlock(int block)
        {
            for (int i = 0; i < BLOCK; i++)
            {
                // Block b shows fields b*105 to b*105+104, so block 1 shows 105 to 209. The 105
                // boxes are reused, so earlier answers must already be saved in inputs.
                sourceLBs[i].Text = Field(block * BLOCK + i);
                inputTBs[i].Text = "";
            }
            blockLB.Text = "第" + (block + 1) + "块（共" + FIELDS / BLOCK + "块）";
            inputTBs[0].Focus();
        }

        private void inputTB_TextChanged(object sender, EventArgs e)
        {
            // 输入第一个字符后开始计时
            if (!isStarted)
            {
                isStarted = true;
                startTipLB.Visible = false;
                startTM = DateTime.Now;
                // This runs only once, so the close interval is measured from the first character
                // typed, not from when the form opened.
                monitor.Start();
            }
        }

        private void NextField()
        {
            // Saving must happen before ShowBlock, which clears all 105 boxes. A box skipped with
            // Enter is stored as "" and later counts as not typed.
            inputs[current] = inputTBs[current % BLOCK].Text;
            current++;
            if (current == FIELDS)
            {
                this.Close();
                return;
            }
            // After the 105th Enter, current is 105, which loads block 1, and current % BLOCK
            // becomes box 0 again.
            if (current % BLOCK == 0)
                ShowBlock(current / BLOCK);
            inputTBs[current % BLOCK].Focus();
            headLB.Text = GetHeadReport();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                ConfirmFm cfm = new ConfirmFm();
                cfm.ShowDialog();
                // 未开始计时就退出时，GetHeadReport 按 0 秒计
                if (cfm.DialogResult == DialogResult.OK)
                    this.Close();
                // Escape is consumed even when the dialog is cancelled, so no control receives it.
                return true;
            }
            if (keyData == Keys.Return)
            {
                NextField();
                // Returning true keeps Enter from reaching the TextBox.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void monitor_Tick(object sender, EventArgs e)
        {
            // FormClosed stops the timer, so this closes the form only once.
            this.Close();
        }

        /// <summary>
        /// 已录入（非空）的字段数和其中录对的字段数
        /// </summary>
        private void Count(out int typed, out int correct)
        {
            typed = 0;
            correct = 0;
            for (int i = 0; i < FIELDS; i++)
            {
                // null marks fields never reached, and "" marks fields skipped with Enter. Neither
                // counts as typed.
                if (string.IsNullOrEmpty(inputs[i])) continue;
                typed++;
                // For example, the field " 12.50" and the input "12.50 " both trim to "12.50" and
                // match.
                if (inputs[i].Trim() == Field(i))
                    correct++;
            }
        }

        /// <summary>
        /// 成绩：录对的字段数
        /// </summary>
        protected virtual double Score(int correct, int wrong)
        {
            return correct;
        }

        private string GetHeadReport()
        {
            TimeSpan consumedTM = isStarted ? DateTime.Now - startTM : TimeSpan.Zero;
            int typed, correct;
            Count(out typed, out correct);
            // Whole hours are folded into minutes, so 1 h 5 min 7 s shows as "65分 7秒".
            return "柜员号：" + Program.getInfo("EmpID") + "          姓名： " + Program.getInfo("EmpName")
                + "\r\n已用时间: " + (consumedTM.Hours * 60 + consumedTM.Minutes) + "分 " + consumedTM.Seconds
                + "秒    输入总数:  " + typed + " 个   其中正确: " + correct + " 个";
        }

        private void BiaoShiPlayFm_FormClosed(object sender, FormClosedEventArgs e)
        {
            monitor.Stop();
            Application.RemoveMessageFilter(Program.filter);
            // This keeps the half-typed field when the timer or Escape ends the test. After the
            // 420th Enter, current is 420, and the guard stops it indexing past inputs.
            if (current < FIELDS)
                inputs[current] = inputTBs[current % BLOCK].Text;

            int typed, correct;
            Count(out typed, out correct);
            // The wrong count is typed minus correct, so blank fields count as neither right nor
            // wrong.
            ReportFm report = new ReportFm(GetHeadReport(), "Biaoshi", Score(correct, typed - correct).ToString());
            report.ShowDialog();
        }
    }

    /// <summary>
    /// 表式录入考试（比赛题库）：与达标相同，成绩按比赛规则为 录对数 − 0.5 × 录错数，最低 0 分
    /// </summary>
    public class BiaoShiPlayBiSai : BiaoShiPlayFm
    {
        public BiaoShiPlayBiSai(string[] fields, int seconds) : base(fields, seconds)
        {
        }

        protected override double Score(int correct, int wrong)
        {
            double score = correct - 0.5 * wrong;
            // For example, 100 right and 30 wrong gives 85. 10 right and 40 wrong gives -10, which
            // is returned as 0.
            return score > 0 ? score : 0;
        }
    }
}
