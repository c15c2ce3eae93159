/*
 * Sets up a practice session: the user picks a character library file, a time limit and whether to
 * shuffle, and Start then opens the practice form. On load, the library list is filled from the
 * .dat files in the HanziKu folder beside the executable, and the time choices are added. Start
 * reads the chosen file's text, may shuffle its characters, hides this form while the practice
 * dialog runs modally, and closes this form once that dialog returns. The borderless window is
 * moved by a left-button drag, using fields shared by the three mouse handlers; Escape or mmc1
 * closes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace galrorio
{
    public partial class HanziEntryFm : Form
    {
        public HanziEntryFm()
        {
            // Program.entryFm is assigned before any control exists, so code reading it during
            // InitializeComponent sees this instance.
            Program.entryFm = this;
            InitializeComponent();
        }

        private void ofdBT_Click(object sender, EventArgs e)
        {
            LoadDictFm fm = new LoadDictFm();
            fm.ShowDialog();
        }

        private void EntryFm_Load(object sender, EventArgs e)
        {
            RefreshDict();
            // The first entry is the untimed option; the remaining entries are minute counts that
            // startBT_Click parses as integers.
            timeLimitCB.Items.Add("不限时");
            timeLimitCB.Items.Add("1");
            timeLimitCB.Items.Add("5");
            timeLimitCB.Items.Add("10");
            timeLimitCB.Items.Add("15");
            timeLimitCB.Text = "不限时";
        }

        private void RefreshDict()
        {
            dictCB.Items.Clear();
            string appPath = Assembly.GetExecutingAssembly().Location;
            appPath = Path.GetDirectoryName(appPath);
            // Only files directly in HanziKu match; each list item is the file name without
            // ".dat", which startBT_Click turns back into a path.
            string[] fileNames = Directory.GetFiles(appPath + "\\HanziKu\\", "*.dat");

            foreach (string fileName in fileNames)
            {
                dictCB.Items.Add(Path.GetFileNameWithoutExtension(fileName));
            }
            // An empty HanziKu leaves the list empty and nothing selected.
            if (dictCB.Items.Count > 0)
                dictCB.Text = dictCB.Items[0].ToString();
            this.Update();
        }

        private void startBT_Click(object sender, EventArgs e)
        {
            // With an empty library list there is no file to open, so Start does nothing.
            if (dictCB.Items.Count == 0)
                return;
            string appPath = Assembly.GetExecutingAssembly().Location;
            appPath = Path.GetDirectoryName(appPath);
            string fileName = appPath + "\\HanziKu\\" + dictCB.Text + ".dat";
            string str = File.ReadAllText(fileName);
            if (ranOrderCB.Checked)
            {
                str = this.RandomizeString(str);
            }

            // The untimed choice passes 60000; a numeric choice passes minutes times 60, so "5"
            // gives 300.
            int timeLimit = 60000;
            if (timeLimitCB.Text != "不限时")
            {
                timeLimit = Convert.ToInt32(timeLimitCB.Text) * 60;
            }
            HanZiPlayFm hzpFm = new HanZiPlayFm(str, new SortedDictionary<TimeSpan,string>(), timeLimit);
            // The form is hidden, not closed, while the modal practice dialog runs; closing it
            // afterwards ends the entry screen.
            this.Visible = false;
            hzpFm.ShowDialog();

            this.Close();
        }

        private void refreshDictBT_Click(object sender, EventArgs e)
        {
            RefreshDict();
        }

        private string RandomizeString(string input)
        {
            StringBuilder sb = new StringBuilder();
            int totalcount = input.Length;
            // random.Next() is never negative, so the remainder is always a valid index below
            // totalcount.
            Random random = new Random();
            while (totalcount > 0)
            {
                // Each pick removes only the picked position, so the result holds every character
                // of the input, duplicates included, in random order. For example, "aab" yields
                // "aab", "aba" or "baa".
                int idx = random.Next() % totalcount;
                sb.Append(input[idx]);
                input = input.Remove(idx, 1);
                totalcount = input.Length;
            }
            return sb.ToString();
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                // Returning true marks Escape as handled, so it is not passed on to the focused
                // control.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        private void CloseBT_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mmc1_MmcClick(object sender, EventArgs e)
        {
            this.Close();
        }

        //窗口移动部分使用的域
        private Point FormLocation;	//form的location
        private Point mouseOffset;	//鼠标的按下位置
        private bool isMouseDown = false;//维护一个全局变量，跟踪鼠标按钮状态
        //鼠标按下
        private void HanziEntryFm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                // The form position and the screen cursor position are saved together; MouseMove
                // measures every move from this pair.
                FormLocation = this.Location;
                mouseOffset = Control.MousePosition;

            }
        }
        //form移动
        private void HanziEntryFm_MouseMove(object sender, MouseEventArgs e)
        {
            int _xOffset = 0;	//定义x偏移量
            int _yOffset = 0;	//定义y偏移量
            if (isMouseDown)
            {
                Point pt = Control.MousePosition;
                _xOffset = mouseOffset.X - pt.X;
                _yOffset = mouseOffset.Y - pt.Y;
                // Example: form at (100,100), pressed at (150,120), cursor now at (170,130); the
                // offsets are (-20,-10), so the form moves to (120,110).
                this.Location = new Point(FormLocation.X - _xOffset, FormLocation.Y - _yOffset);
            }
        }
        //鼠标弹起
        private void HanziEntryFm_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the flag stops further mouse moves from dragging the form until the next
            // left press.
            isMouseDown = false;
        }

    }
}
