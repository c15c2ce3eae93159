/*
 * Lets the user pick a numbered question bank file from one of two folders beside the executable,
 * then either opens a timed practice form on its contents or fills an Excel template with them for
 * printing. The contest checkbox decides every path: RefreshCB lists BiaoshiKuBiSai or BiaoshiKu,
 * StartBT_Click opens BiaoShiPlayBiSai or BiaoShiPlayFm, and PrintBT_Click picks TemplateBiSai.xls
 * or Template.xls, so the list is rebuilt whenever the box changes. File text is split on line
 * breaks and '|' into at most 421 pieces; the play forms get the whole array and printing uses the
 * first 420. The borderless form is moved by dragging with the left mouse button, with state
 * shared across three mouse handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace galrorio
{
    public partial class BiaoshiEntryFm : Form
    {
        public BiaoshiEntryFm()
        {
            InitializeComponent();
        }

        private void BiaoshiEntryFm_Load(object sender, EventArgs e)
        {
            // Fills the list once on load; later changes of the contest checkbox refill it through
            // BiSaiCB_CheckedChanged.
            RefreshCB();
        }

        /// <summary>
        /// Rebuilds the combo box from the file names in the current mode's folder, sorted as
        /// numbers. Every file name without its extension must parse as an integer or Int32.Parse
        /// throws, and a missing folder makes GetFiles throw.
        /// </summary>
        private void RefreshCB()
        {
            ItemsCB.Items.Clear();
            // Paths are built from the assembly's folder, not the working directory, so the banks
            // are found wherever the program is started from.
            String AppPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            AppPath = Path.GetDirectoryName(AppPath);

            string[] filenames = { "" };

            if (BiSaiCB.Checked)
            {
                filenames = System.IO.Directory.GetFiles(AppPath + "\\BiaoshiKuBiSai\\");
            }
            else if (!BiSaiCB.Checked)
            {
                filenames = System.IO.Directory.GetFiles(AppPath + "\\BiaoshiKu\\");
            }
            List<int> numList = new List<int>();
            foreach (String fn in filenames)
            {
                var fn2 = Path.GetFileNameWithoutExtension(fn);
                numList.Add(Int32.Parse(fn2));
            }
            // Sorting integers rather than names keeps numeric order; example: files 10.dat, 2.dat
            // and 1.dat give the list 1, 2, 10, where a string sort would give 1, 10, 2.
            numList.Sort();
            for (int i = 0; i < numList.Count; i++)
            {
                ItemsCB.Items.Add(numList[i].ToString());
            }
            
            // An empty folder leaves the list empty and nothing selected.
            if (ItemsCB.Items.Count > 0)
                ItemsCB.Text = ItemsCB.Items[0].ToString();
            this.Update();
        }

        /// <summary>
        /// Opens the chosen bank in the mode's play form as a modal dialog and closes this form
        /// once that dialog returns. An empty list returns at once, since no file name could be
        /// built.
        /// </summary>
        private void StartBT_Click(object sender, EventArgs e)
        {
            if (ItemsCB.Items.Count == 0)
                return;
            String AppPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            AppPath = Path.GetDirectoryName(AppPath);

            string fileName = "";
            if (BiSaiCB.Checked)
            {
                // ItemsCB.Text is used, so a number typed by hand also selects a file; it must
                // exist with the .dat extension or ReadAllText throws.
                fileName = AppPath + "\\BiaoshiKuBiSai\\" + ItemsCB.Text + ".dat";
            }
            else if(!BiSaiCB.Checked)
            {
                fileName = AppPath + "\\BiaoshiKu\\" + ItemsCB.Text + ".dat";
            }

            string fileContent = System.IO.File.ReadAllText(fileName);
            // Normalizing Windows line ends first keeps '\r' out of the pieces, since only '\n'
            // and '|' are separators.
            fileContent = fileContent.Replace("\r\n", "\n");

            // Passed unchanged as the second argument of both play forms.
            var time = 300;
            // With a count of 421 the last element holds the whole rest of the text after the
            // 420th separator; fewer separators give a shorter array.
            var strArray = fileContent.Split(new[] { '\n', '|' }, 421);

            if (BiSaiCB.Checked)
            {
                BiaoShiPlayBiSai fm = new BiaoShiPlayBiSai(strArray, time);
                fm.ShowDialog();
            }
            else if (!BiSaiCB.Checked)
            {
                BiaoShiPlayFm fm = new BiaoShiPlayFm(strArray, time);
                fm.ShowDialog();
            }

            // ShowDialog blocks, so this runs only after the play form is closed.
            Close();
        }

        private void PrintBT_Click(object sender, EventArgs e)
        {
            if (BiSaiCB.Checked)
            {
                BSToExcelBiSai();
            }
            else if (!BiSaiCB.Checked)
            {
                BSToExcel();
            }
        }

        /// <summary>
        /// Copies the first 420 pieces of the normal-mode bank into Template.xls, writes the result
        /// to temp.xls beside the executable and opens it. The template must already contain every
        /// row and cell written here, since GetRow and GetCell only fetch existing ones; any
        /// exception there ends in the outer catch.
        /// </summary>
        private void BSToExcel()
        {
            String AppPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            AppPath = Path.GetDirectoryName(AppPath);

            //创建一个excel
            HSSFWorkbook wk = null;

            //打开模板
            try
            {
                FileStream fileTemp = new FileStream(AppPath + "\\Template.xls", FileMode.Open, FileAccess.Read);
                wk = new HSSFWorkbook(fileTemp);
                fileTemp.Close();

                //获得sheet1
                ISheet sheet = wk.GetSheet("Sheet1");
                // Only rows 0 and 46 get page titles here, while the contest template gets four.
                sheet.GetRow(0).GetCell(0).SetCellValue("第" + ItemsCB.Text + "道题库-1页");
                sheet.GetRow(46).GetCell(0).SetCellValue("第" + ItemsCB.Text + "道题库-2页");

                //读字典文件
                string fileName = "";
                fileName = AppPath + "\\BiaoshiKu\\" + ItemsCB.Text + ".dat";

                string fileContent = System.IO.File.ReadAllText(fileName);
                fileContent = fileContent.Replace("\r\n", "\n");

                // Fewer than 420 pieces make strArray[index] throw, which is handled by the outer
                // catch.
                var strArray = fileContent.Split(new[] { '\n', '|' }, 421);

                int i, j, index;

                // Four blocks of 105 pieces each fill a grid of 5 columns by 21 rows, columns 1 to
                // 5, starting at rows 2, 25, 48 and 71. Example: index 21 goes to column 2, row 2,
                // and index 130 goes to column 2, row 29, because the column moved at 126.
                i = 1;
                j = 2;
                for (index = 0; index < 105; index++)
                {
                    if ((index % 21 == 0) && (index != 0))
                    {
                        i++;
                        j = 2;
                    }

                    sheet.GetRow(j).GetCell(i).SetCellValue(strArray[index]);

                    j++;
                }

                i = 1;
                j = 25;
                for (index = 105; index < 210; index++)
                {
                    // 105, 210 and 315 are themselves multiples of 21, so without the start-index
                    // exclusion the first piece of each block would skip column 1.
                    if ((index % 21 == 0) && (index != 105))
                    {
                        i++;
                        j = 25;
                    }

                    sheet.GetRow(j).GetCell(i).SetCellValue(strArray[index]);

                    j++;
                }

                i = 1;
                j = 48;
                for (index = 210; index < 315; index++)
                {
                    if ((index % 21 == 0) && (index != 210))
                    {
                        i++;
                        j = 48;
                    }

                    sheet.GetRow(j).GetCell(i).SetCellValue(strArray[index]);

                    j++;
                }

                i = 1;
                j = 71;
                for (index = 315; index < 420; index++)
                {
                    if ((index % 21 == 0) && (index != 315))
                    {
                        i++;
                        j = 71;
                    }

                    sheet.GetRow(j).GetCell(i).SetCellValue(strArray[index]);

                    j++;
                }

                // Makes Excel recalculate any formulas in the template when the file is opened.
                sheet.ForceFormulaRecalculation = true;

                //保存
                try
                {
                    // FileMode.Create overwrites temp.xls each time; if that file is still open in
                    // another program the create fails and the inner catch shows its message.
                    FileStream file = new FileStream(AppPath + "\\temp.xls", FileMode.Create, FileAccess.Write);
                    wk.Write(file);
                    file.Close();

                    // Process.Start on a file path opens it with the program associated with .xls
                    // files.
                    System.Diagnostics.Process.Start(AppPath + "\\temp.xls");
                }
                catch (Exception x2)
                {
                    MessageBox.Show("生成题库打印失败，请关闭打开的题库！");
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("读取题库模板失败，如果你已经打开请先关闭！");
            }
        }

        /// <summary>
        /// Same grid as BSToExcel, but reads from BiaoshiKuBiSai, fills TemplateBiSai.xls, titles
        /// all four pages and writes tempBiSai.xls, so a change to the layout has to be made in
        /// both methods.
        /// </summary>
        private void BSToExcelBiSai()
        {
            String AppPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            AppPath = Path.GetDirectoryName(AppPath);

            //创建一个excel
            HSSFWorkbook wk = null;

            //打开模板
            try
            {
                FileStream fileTemp = new FileStream(AppPath + "\\TemplateBiSai.xls", FileMode.Open, FileAccess.Read);
                wk = new HSSFWorkbook(fileTemp);
                fileTemp.Close();

                //获得sheet1
                ISheet sheet = wk.GetSheet("Sheet1");
                sheet.GetRow(0).GetCell(0).SetCellValue("第" + ItemsCB.Text + "道题库-1页");
                sheet.GetRow(23).GetCell(0).SetCellValue("第" + ItemsCB.Text + "道题库-2页");
                sheet.GetRow(46).GetCell(0).SetCellValue("第" + ItemsCB.Text + "道题库-3页");
                sheet.GetRow(69).GetCell(0).SetCellValue("第" + ItemsCB.Text + "道题库-4页");

                //读字典文件
                string fileName = "";
                fileName = AppPath + "\\BiaoshiKuBiSai\\" + ItemsCB.Text + ".dat";

                string fileContent = System.IO.File.ReadAllText(fileName);
                fileContent = fileContent.Replace("\r\n", "\n");

                var strArray = fileContent.Split(new[] { '\n', '|' }, 421);

                int i, j, index;

                i = 1;
                j = 2;
                for (index = 0; index < 105; index++)
                {
                    if ((index % 21 == 0) && (index != 0))
                    {
                        i++;
                        j = 2;
                    }

                    sheet.GetRow(j).GetCell(i).SetCellValue(strArray[index]);

                    j++;
                }

                i = 1;
                j = 25;
                for (index = 105; index < 210; index++)
                {
                    if ((index % 21 == 0) && (index != 105))
                    {
                        i++;
                        j = 25;
                    }

                    sheet.GetRow(j).GetCell(i).SetCellValue(strArray[index]);

                    j++;
                }

                i = 1;
                j = 48;
                for (index = 210; index < 315; index++)
                {
                    if ((index % 21 == 0) && (index != 210))
                    {
                        i++;
                        j = 48;
                    }

                    sheet.GetRow(j).GetCell(i).SetCellValue(strArray[index]);

                    j++;
                }

                i = 1;
                j = 71;
                for (index = 315; index < 420; index++)
                {
                    if ((index % 21 == 0) && (index != 315))
                    {
                        i++;
                        j = 71;
                    }

                    sheet.GetRow(j).GetCell(i).SetCellValue(strArray[index]);

                    j++;
                }

                sheet.ForceFormulaRecalculation = true;

                //保存
                try
                {
                    FileStream file = new FileStream(AppPath + "\\tempBiSai.xls", FileMode.Create, FileAccess.Write);
                    wk.Write(file);
                    file.Close();

                    System.Diagnostics.Process.Start(AppPath + "\\tempBiSai.xls");
                }
                catch (Exception x2)
                {
                    MessageBox.Show("生成题库打印失败，请关闭打开的题库！");
                }
            }
            catch (Exception x)
            {
                MessageBox.Show("读取题库模板失败，如果你已经打开请先关闭！");
            }
        }


        /// <summary>
        /// Set only by a left-button press and cleared on any button release, so moves without a
        /// press leave the form in place.
        /// </summary>
        private Boolean isMouseDown = false;

        private Point FormLocation;     // 窗体的位置

        private Point mouseOffset;      // 鼠标的按下位置

        /// <summary>
        /// Stores the form position and the cursor's screen position at the press; both are screen
        /// coordinates, so later moves need no conversion.
        /// </summary>
        private void BiaoshiEntryFm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                FormLocation = this.Location;
                mouseOffset = Control.MousePosition;
            }
        }

        private void BiaoshiEntryFm_MouseMove(object sender, MouseEventArgs e)
        {
            int _x = 0;

            int _y = 0;
            if (isMouseDown)
            {
                Point pt = Control.MousePosition;

                _x = mouseOffset.X - pt.X;

                _y = mouseOffset.Y - pt.Y;

                // The form moves by the same amount as the cursor since the press; example: form
                // at (100, 100), press at (500, 300), cursor now at (520, 310) gives _x = -20, _y
                // = -10 and the form goes to (120, 110).
                this.Location = new Point(FormLocation.X - _x, FormLocation.Y - _y);
            }
        }

        private void BiaoshiEntryFm_MouseUp(object sender, MouseEventArgs e)
        {
            //窗体鼠标按下标志位为假
            isMouseDown = false;
        }

        /// <summary>
        /// Clicking the mmc1 control closes this form, which has no title bar of its own.
        /// </summary>
        private void mmc1_MmcClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BiSaiCB_CheckedChanged(object sender, EventArgs e)
        {
            // Switching folders here keeps the list from showing numbers of the other mode.
            RefreshCB();
        }
    }
}
