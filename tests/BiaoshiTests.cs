/*
 * Drives the form-entry drill end to end through the Ui helper. The tests cover online tests in
 * the standard and contest variants, practice mode, the zero floor of the contest score, and
 * printing a bank to an Excel sheet. Each test builds a list of steps that log in or enter
 * practice, open the drill, enter fields and quit through the report, then asserts on values
 * captured inside those steps. Expected field values come from the bank's .dat files, one field
 * per line.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace galrorio.Tests
{
    public class BiaoshiTests
    {
        /// <summary>
        /// Splits the raw file on '\n' only: a trailing newline gives an empty last element, and
        /// any '\r' stays in the strings.
        /// </summary>
        static string[] Bank(string folder, string name)
        {
            return File.ReadAllText(folder + "/" + name + ".dat").Split('\n');
        }

        /// <summary>在当前字段输入 value 后回车</summary>
        static void Enter(BiaoShiPlayFm f, string value)
        {
            // current counts fields over the whole test, while the boxes hold one block of BLOCK
            // fields, so the index wraps with the modulo. Return then goes through ProcessCmdKey
            // like a real key press.
            Ui.Get<TextBox[]>(f, "inputTBs")[Ui.Get<int>(f, "current") % BiaoShiPlayFm.BLOCK].Text = value;
            Ui.Key(f, Keys.Return);
        }

        [Theory]
        [InlineData("0", "BiaoshiKu", "BiaoShiPlayFm", "3")]
        [InlineData("1", "BiaoshiKuBiSai", "BiaoShiPlayBiSai", "2")]
        public void OnlineDrillScoresByItsBankAndHandsIn(string bsDb, string folder, string form, string score)
        {
            // bsDb picks the bank set: the rows expect 0 to open BiaoShiPlayFm on BiaoshiKu and 1
            // to open BiaoShiPlayBiSai on BiaoshiKuBiSai.
            Ui.NewExam(-1, 60, bsDb);
            string[] fields = Bank(folder, "2");
            string opened = null, report = null;
            Ui.Step[] quit = Ui.Quit(s => report = s);
            Ui.Start(Ui.Login("100002"),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "BiaoshiBT_Click")),
                Ui.On<BiaoShiPlayFm>(f =>
                {
                    opened = f.GetType().Name;
                    // Three fields are entered as in the bank, followed by two wrong values, so
                    // the report must say 5 entered and 3 correct. The expected scores fit one
                    // point per right field, with half a point off per wrong one in the contest
                    // variant: 3 − 2 × 0.5 = 2.
                    foreach (string value in new[] { fields[0], fields[1], fields[2], "1", "2" })
                        Enter(f, value);
                }),
                quit[0], quit[1], quit[2],
                Ui.On<ProjectsFm>(f => Ui.Click(f, "ViewScoreBT_Click")), Ui.Box(),
                Ui.Close<ProjectsFm>());
            Assert.Equal(form, opened);
            // The captured text is the score label, then '\n', then the head label; only the
            // seconds of elapsed time vary, so they are matched as digits.
            Assert.Matches("^本次成绩：" + score + " 分\n柜员号：100002 +姓名： 李四\r\n已用时间: 0分 \\d+秒    输入总数:  5 个   其中正确: 3 个$", report);
            // After this hand-in the server's best form-entry score equals this run, and the
            // character test still has none (无).
            Assert.Equal(new[] { "汉字最好成绩： 无  表式最好成绩: " + score }, Ui.Messages);
        }

        [Fact]
        public void PracticeListsBanksInOrderAndMovesBlockByBlock()
        {
            string[] standard = null, contest = null;
            string source0 = null, block = null, source105 = null, report = null;
            bool fiveColumnsOf21 = false;
            string[] fields = Bank("BiaoshiKuBiSai", "2");
            Ui.Step[] quit = Ui.Quit(s => report = s);
            Ui.Start(Ui.On<LoginFm>(f => Ui.Click(f, "PracticeBT_Click")), Ui.Box(),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "BiaoshiBT_Click")),
                Ui.On<BiaoshiEntryFm>(f =>
                {
                    // The list is read before and after ticking the contest box, to check that
                    // both variants offer the same banks in the same order.
                    standard = Ui.Get<ComboBox>(f, "ItemsCB").Items.Cast<string>().ToArray();
                    Ui.Get<CheckBox>(f, "BiSaiCB").Checked = true;
                    contest = Ui.Get<ComboBox>(f, "ItemsCB").Items.Cast<string>().ToArray();
                    Ui.Click(f, "StartBT_Click");
                }),
                Ui.On<BiaoShiPlayBiSai>(f =>
                {
                    Label[] sources = Ui.Get<Label[]>(f, "sourceLBs");
                    source0 = sources[0].Text;
                    // Label 20 shares the first column with label 0, and label 21 tops the second
                    // column, so a column holds 21 fields. Label 104 lying right of label 83 puts
                    // the last field in a fifth column (5 × 21 = 105).
                    fiveColumnsOf21 = sources[20].Left == sources[0].Left && sources[21].Top == sources[0].Top && sources[104].Left > sources[83].Left;
                    for (int i = 0; i < BiaoShiPlayFm.BLOCK; i++)
                        Enter(f, fields[i]);
                    // One entry past a full block moves the drill to block 2, whose first label
                    // must then show field 105. The entry is wrong, which gives 105 − 0.5 = 104.5
                    // below.
                    Enter(f, "0");
                    block = Ui.Get<Label>(f, "blockLB").Text;
                    source105 = sources[0].Text;
                }),
                quit[0], quit[1], quit[2],
                Ui.Close<ProjectsFm>());
            Assert.Equal(new[] { "2", "10" }, standard);
            Assert.Equal(new[] { "2", "10" }, contest);
            Assert.Equal(fields[0], source0);
            Assert.True(fiveColumnsOf21);
            Assert.Equal("第2块（共4块）", block);
            Assert.Equal(fields[105], source105);
            Assert.StartsWith("本次成绩：104.5 分\n", report);
        }

        [Fact]
        public void ContestScoreIsFlooredAtZero()
        {
            string report = null;
            Ui.Step[] quit = Ui.Quit(s => report = s);
            Ui.Start(Ui.On<LoginFm>(f => Ui.Click(f, "PracticeBT_Click")), Ui.Box(),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "BiaoshiBT_Click")),
                Ui.On<BiaoshiEntryFm>(f => { Ui.Get<CheckBox>(f, "BiSaiCB").Checked = true; Ui.Click(f, "StartBT_Click"); }),
                Ui.On<BiaoShiPlayBiSai>(f => Enter(f, "x")),
                quit[0], quit[1], quit[2],
                Ui.Close<ProjectsFm>());
            // The single wrong entry alone would give −0.5 under the contest rule, and the report
            // must show 0.
            Assert.StartsWith("本次成绩：0 分\n", report);
        }

        [Fact]
        public void PrintFillsTheTemplatesPageTitlesAndCells()
        {
            // Bank 10 is printed twice, standard then contest. Messages[0] is the practice notice,
            // so Messages[2] checked below is the second print's box.
            Ui.Start(Ui.On<LoginFm>(f => Ui.Click(f, "PracticeBT_Click")), Ui.Box(),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "BiaoshiBT_Click")),
                Ui.On<BiaoshiEntryFm>(f => { Ui.Get<ComboBox>(f, "ItemsCB").Text = "10"; Ui.Click(f, "PrintBT_Click"); }), Ui.Box(),
                Ui.On<BiaoshiEntryFm>(f =>
                {
                    Ui.Get<CheckBox>(f, "BiSaiCB").Checked = true;
                    Ui.Get<ComboBox>(f, "ItemsCB").Text = "10";
                    Ui.Click(f, "PrintBT_Click");
                }), Ui.Box(),
                Ui.Close<BiaoshiEntryFm>(), Ui.Close<ProjectsFm>());
            // 没有桌面的表格程序时 Process.Start 失败，文件已写好
            Assert.Equal("生成题库打印失败，请关闭打开的题库！", Ui.Messages[2]);
            // The page titles sit every 46 rows in the standard print and every 23 rows in the
            // contest print. Each title names bank 10 and its page number.
            foreach (var print in new[] { new { File = "temp.xls", Bank = "BiaoshiKu", Pages = new[] { 0, 46 } }, new { File = "tempBiSai.xls", Bank = "BiaoshiKuBiSai", Pages = new[] { 0, 23, 46, 69 } } })
            {
                string[] fields = Bank(print.Bank, "10");
                ISheet sheet;
                using (FileStream file = File.OpenRead(print.File))
                    sheet = new HSSFWorkbook(file).GetSheet("Sheet1");
                for (int page = 0; page < print.Pages.Length; page++)
                    Assert.Equal("第10道题库-" + (page + 1) + "页", sheet.GetRow(print.Pages[page]).GetCell(0).StringCellValue);
                // Each triple is row, column and field index. Fields run down 21 rows from row 2,
                // then on to the next column. Each 105-field block sits 23 rows below the last in
                // both files (field 105 at row 25, 210 at 48, 315 at 71), and field 419 ends
                // column 5 of the fourth block at row 91.
                foreach (int[] cell in new[] { new[] { 2, 1, 0 }, new[] { 22, 1, 20 }, new[] { 2, 2, 21 }, new[] { 25, 1, 105 }, new[] { 48, 1, 210 }, new[] { 71, 1, 315 }, new[] { 91, 5, 419 } })
                    Assert.Equal(fields[cell[2]], sheet.GetRow(cell[0]).GetCell(cell[1]).StringCellValue);
            }
        }
    }
}
