/*
 * Covers the character typing test: an online run across pages with scoring and hand-in, text
 * overflowing the last line, loading banks from an empty folder with random order, the five-minute
 * rule for both tests, and practice mode with its time limits and mouse blocking. Text is the 柜面服务
 * bank with its line breaks removed. Type feeds it one 33-character chunk at a time into the
 * current input line, so the form's own line handling decides where each chunk lands.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace galrorio.Tests
{
    public class HanziTests
    {
        static readonly string Text = File.ReadAllText("HanziKu/柜面服务.dat").Replace("\n", "");

        /// <summary>从当前行起逐行输入，每行 33 个字</summary>
        static void Type(HanZiPlayFm f, string typed)
        {
            // currentline is 1-based and is read again before every chunk, so the form itself must
            // move to the next line once a line fills.
            for (int i = 0; i < typed.Length; i += 33)
                Ui.Get<RichTextBox[]>(f, "tRTBs")[Ui.Get<int>(f, "currentline") - 1].Text = typed.Substring(i, Math.Min(33, typed.Length - i));
        }

        [Fact]
        public void OnlineTestTurnsPagesScoresAndHandsIn()
        {
            Ui.NewExam();
            // Character 5 is replaced by a different one ('错', or '对' when it already is '错'), so
            // exactly one character is wrong.
            string typed = Text.Substring(0, 5) + (Text[5] == '错' ? '对' : '错') + Text.Substring(6);
            string secondPage = null, head = null, report = null;
            Ui.Start(Ui.Login("100001"),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "HanziBT_Click")),
                Ui.On<HanZiPlayFm>(f =>
                {
                    // 198 characters make 6 lines of 33 and fill the first page; the first source
                    // line of the next page must then show characters 198 to 230.
                    Type(f, typed.Substring(0, 198));
                    secondPage = Ui.Get<RichTextBox>(f, "lRTB1").Text;
                    head = Ui.Get<Label>(f, "headLB").Text;
                    Type(f, typed.Substring(198));
                }),
                Ui.On<ReportFm>(f => { report = Ui.Get<Label>(f, "scoreLB").Text; Ui.Click(f, "OKBT_Click"); }),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "ViewScoreBT_Click")),
                Ui.Box(),
                Ui.Close<ProjectsFm>());
            Assert.Equal(Text.Substring(198, 33), secondPage);
            // The head reflects the first page: 198 typed, 197 right, 197 / 198 = 99.49 %.
            Assert.Matches("柜员号：100001 +姓名： 张三\r\n已用时间: 0  分 \\d+ +秒    输入总数:  198 个   其中正确: 197 个\r\n输入速度: .{5} 个／分   准 确 率: 99.49 ％", head);
            // These numbers fit one point per right character and half a point off per wrong one:
            // 267 right in the overflow test gives 267, and one wrong here gives 266 − 0.5 =
            // 266.5.
            Assert.Equal("本次成绩：266.5 分", report);
            Assert.Equal(new[] { "汉字最好成绩： 266.5  表式最好成绩: 无" }, Ui.Messages);
            // The online run must leave the first installed input layout's name under CurrentIME
            // in the config.
            Assert.Equal(InputLanguage.InstalledInputLanguages[0].LayoutName, Util.getCfg(new[] { "CurrentIME" })["CurrentIME"]);
        }

        [Fact]
        public void CommittingPastTheLastLineEndsTheTest()
        {
            string report = null;
            Ui.Start(Ui.On<LoginFm>(f => Ui.Click(f, "PracticeBT_Click")), Ui.Box(),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "HanziBT_Click")),
                Ui.On<HanziEntryFm>(f => Ui.Click(f, "startBT_Click")),
                Ui.On<HanZiPlayFm>(f =>
                {
                    // 264 characters are 8 full lines; the rest, plus two extra characters, then
                    // goes into the last line in a single chunk.
                    Type(f, Text.Substring(0, 264));
                    // 输入法一次上屏的字超出最后一行原文
                    Type(f, Text.Substring(264) + "错错");
                }),
                Ui.On<ReportFm>(f => { report = Ui.Get<Label>(f, "scoreLB").Text; Ui.Click(f, "OKBT_Click"); }),
                Ui.Close<ProjectsFm>());
            // No deduction for the two extra characters, so text past the end of the last line
            // must be dropped rather than scored.
            Assert.Equal("本次成绩：267 分", report);
            // The only box is the practice notice; finishing the text leads straight to the
            // report.
            Assert.Single(Ui.Messages);
        }

        [Fact]
        public void EmptyBankFolderLoadsAndRandomOrderKeepsEveryCharacter()
        {
            // All bank files are moved into a temporary folder, so the entry form opens with an
            // empty list. Inside the step they are moved back and the list is refreshed.
            string[] files = Directory.GetFiles("HanziKu");
            string away = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            foreach (string file in files) File.Move(file, Path.Combine(away, Path.GetFileName(file)));
            int emptyCount = -1;
            string[] banks = null;
            string played = null;
            Ui.Step[] quit = Ui.Quit(s => { });
            try
            {
                Ui.Start(Ui.On<LoginFm>(f => Ui.Click(f, "PracticeBT_Click")), Ui.Box(),
                    Ui.On<ProjectsFm>(f => Ui.Click(f, "HanziBT_Click")),
                    Ui.On<HanziEntryFm>(f =>
                    {
                        emptyCount = Ui.Get<ComboBox>(f, "dictCB").Items.Count;
                        foreach (string file in files) File.Move(Path.Combine(away, Path.GetFileName(file)), file);
                        Ui.Click(f, "refreshDictBT_Click");
                        banks = Ui.Get<ComboBox>(f, "dictCB").Items.Cast<string>().ToArray();
                        Ui.Get<CheckBox>(f, "ranOrderCB").Checked = true;
                        Ui.Click(f, "startBT_Click");
                    }),
                    Ui.On<HanZiPlayFm>(f => played = Ui.Get<string>(f, "CompleteContent")), quit[0], quit[1], quit[2],
                    Ui.Close<ProjectsFm>());
            }
            finally
            {
                // Puts back any file still away even when Start failed. By then the folder is
                // empty, which the non-recursive Directory.Delete requires.
                foreach (string file in files)
                    if (!File.Exists(file)) File.Move(Path.Combine(away, Path.GetFileName(file)), file);
                Directory.Delete(away);
            }
            Assert.Equal(0, emptyCount);
            Assert.Equal(new[] { "柜面服务" }, banks);
            // Random order must keep every character: sorting both sides compares them as
            // multisets.
            Assert.Equal(Text.OrderBy(c => c), played.OrderBy(c => c));
        }

        [Theory]
        [InlineData("HanziBT_Click")]
        [InlineData("BiaoshiBT_Click")]
        public void LessThanFiveMinutesLeftRefusesTheTest(string button)
        {
            // start and end are minutes from now, so this exam has 4.9 minutes left, just under
            // the five needed.
            Ui.NewExam(-10, 4.9);
            Ui.Start(Ui.Login("100002"), Ui.On<ProjectsFm>(f => Ui.Click(f, button)), Ui.Box(), Ui.Close<ProjectsFm>());
            Assert.Equal(new[] { "考试剩余时间不足5分钟，无法继续考试!" }, Ui.Messages);
        }

        [Fact]
        public void PracticeRunsChosenBankWithoutServerAndKeepsTheMouseOut()
        {
            string[] banks = null, limits = null;
            string firstLine = null, report = null;
            bool playTakesClicks = true, confirmTakesClicks = false, stillPlaying = false;
            Ui.Step[] quit = Ui.Quit(s => report = s);
            Ui.Start(Ui.On<LoginFm>(f => Ui.Click(f, "PracticeBT_Click")), Ui.Box(),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "HanziBT_Click")),
                Ui.On<HanziEntryFm>(f =>
                {
                    banks = Ui.Get<ComboBox>(f, "dictCB").Items.Cast<string>().ToArray();
                    limits = Ui.Get<ComboBox>(f, "timeLimitCB").Items.Cast<string>().ToArray();
                    Ui.Get<ComboBox>(f, "timeLimitCB").Text = "1";
                    Ui.Click(f, "startBT_Click");
                }),
                Ui.On<HanZiPlayFm>(f =>
                {
                    firstLine = Ui.Get<RichTextBox>(f, "lRTB1").Text;
                    // 0x0201 is WM_LBUTTONDOWN. A true result from the program's filter swallows
                    // the click, so the play form must block it and the confirm dialog must let it
                    // through.
                    Message down = Message.Create(Ui.Get<RichTextBox>(f, "tRTB1").Handle, 0x0201, IntPtr.Zero, IntPtr.Zero);
                    playTakesClicks = !Program.filter.PreFilterMessage(ref down);
                    // One full line of wrong characters, then Esc; the dialog is cancelled, so
                    // play continues until the later quit, which must report 0.
                    Type(f, new string('错', 33));
                    Ui.Key(f, Keys.Escape);
                }),
                Ui.On<ConfirmFm>(f =>
                {
                    Message down = Message.Create(Ui.Get<Button>(f, "CancelBT").Handle, 0x0201, IntPtr.Zero, IntPtr.Zero);
                    confirmTakesClicks = !Program.filter.PreFilterMessage(ref down);
                    f.DialogResult = DialogResult.Cancel;
                }),
                Ui.On<HanZiPlayFm>(f => stillPlaying = true), quit[0], quit[1], quit[2],
                Ui.Close<ProjectsFm>());
            Assert.Contains("柜面服务", banks);
            // The first entry means no limit; the others are minutes, and 1 is chosen.
            Assert.Equal(new[] { "不限时", "1", "5", "10", "15" }, limits);
            Assert.Equal(Text.Substring(0, 33), firstLine);
            Assert.False(playTakesClicks);
            Assert.True(confirmTakesClicks);
            Assert.True(stillPlaying);
            Assert.StartsWith("本次成绩：0 分\n柜员号：", report);
            Assert.Single(Ui.Messages);
        }
    }
}
