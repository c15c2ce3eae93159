/*
 * Tests logging in against the exam server. They cover the main window's title, bank label, score
 * box and countdown; logging out by closing that window; one message for each refusal; practice
 * mode without a server; a network failure; and the countdown reaching zero. Each scenario first
 * creates its exam with NewExam, whose two numbers are start and end in minutes from now.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace galrorio.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginShowsTellerCountdownBanksAndScoresThenLogsOut()
        {
            Ui.NewExam(-1, 30);
            string title = null, countdown = null, bank = null;
            Ui.Start(Ui.Login("100002"),
                Ui.On<ProjectsFm>(f =>
                {
                    title = Ui.Get<Control>(f, "TitleLB").Text;
                    bank = Ui.Get<Label>(f, "BiaoshiBankLB").Text;
                    Ui.Click(f, "ViewScoreBT_Click");
                }, f => Ui.Get<Label>(f, "msgLB").Text.Contains("分")),
                Ui.Box(),
                Ui.On<ProjectsFm>(f => { countdown = Ui.Get<Label>(f, "msgLB").Text; f.Close(); }, f => Ui.Get<Label>(f, "msgLB").Text.Contains("29分")));
            Assert.Equal("台州农信达标系统----[100002]-李四", title);
            Assert.Equal("考试题库：达标", bank);
            Assert.Matches("您的考试时间剩余29分5\\d秒", countdown);
            Assert.Equal(new[] { "汉字最好成绩： 无  表式最好成绩: 无" }, Ui.Messages);

            // 关闭主窗口已登出，同一柜员可以再次登录
            Ui.Start(Ui.Login("100002"), Ui.Close<ProjectsFm>());
            Assert.Empty(Ui.Messages);
        }

        public static object[][] Refusals =
        {
            new object[] { "", "请输入柜员号！" },
            new object[] { "999999", "用户验证失败!" },
            new object[] { "not started", "考试未开始，请耐心等待" },
            new object[] { "logged in elsewhere", "重复登录，请退出原来的机器再登录或联系管理员。" },
            new object[] { "ended", "考试已经结束，请联系管理员！" },
            new object[] { "handed in", "您已经交卷,无法再次登录考试!" },
        };

        [Theory, MemberData(nameof(Refusals))]
        public void EachRefusalShowsItsOwnMessage(string setup, string message)
        {
            // not started opens in 10 minutes and ended closed 10 minutes ago; every other row
            // gets a window that is open now.
            string exID = Ui.NewExam(setup == "not started" ? 10 : -20, setup == "ended" ? -10 : 30);
            if (setup != "not started" && setup != "ended")
                Ui.Server("Login", "EmpID", "100001");
            if (setup == "handed in")
            {
                Ui.Server("HandIn", "EmpID", "100001", "ExID", exID, "Type", "Hanzi", "Score", "80");
                Ui.Server("Logout", "EmpID", "100001");
            }
            // The empty and 999999 rows log in with that value; the others use teller 100001.
            string empID = setup == "" || setup == "999999" ? setup : "100001";
            Ui.Start(Ui.Login(empID), Ui.Box(), Ui.Close<LoginFm>());
            Assert.Equal(new[] { message }, Ui.Messages);
        }

        [Fact]
        public void PracticeOpensMainWindowWithoutServer()
        {
            string title = null;
            bool bankShown = true;
            Ui.Start(Ui.On<LoginFm>(f => Ui.Click(f, "PracticeBT_Click")), Ui.Box(),
                Ui.On<ProjectsFm>(f => { title = Ui.Get<Control>(f, "TitleLB").Text; bankShown = Ui.Get<Label>(f, "BiaoshiBankLB").Visible; f.Close(); },
                    f => Ui.Get<Label>(f, "msgLB").Text == "当前模式是练习模式，将不计分！"));
            Assert.Equal(new[] { "当前模式是练习模式，不会记录分数。如您要考试请退出重进！" }, Ui.Messages);
            Assert.Equal("台州农信达标系统----练习模式", title);
            Assert.False(bankShown);
            Assert.Null(Program.getInfo("EmpName"));
        }

        [Fact]
        public void NetworkFailureOnTheMainWindowIsReportedAndStartsNoTest()
        {
            Ui.NewExam();
            Ui.Start(Ui.Login("100002"),
                Ui.On<ProjectsFm>(f => { Program.AddInfo("ServerIP", "127.0.0.1:1"); Ui.Click(f, "ViewScoreBT_Click"); }), Ui.Box(),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "HanziBT_Click")), Ui.Box(), Ui.Box(), Ui.Box());
            // Of the four boxes, exactly two must carry the network message, one per button.
            Assert.Equal(2, Ui.Messages.Count(m => m.StartsWith("网络故障,请重新启动程序！")));
            // 主窗口关闭后不再往下开考：不保存输入法，也不打开考试窗体
            Assert.Null(Program.getInfo("SelectedLanguage"));
        }

        [Fact]
        public void CountdownAtZeroEndsTheExam()
        {
            // 0.05 minutes is 3 seconds, so the countdown hits zero soon after login and the
            // forced hand-in box comes first.
            Ui.NewExam(-1, 0.05);
            Ui.Start(Ui.Login("100003"), Ui.Box());
            Assert.Equal("时间到，考试结束，强行交卷！提交成绩后程序将自行关闭。", Ui.Messages[0]);
        }
    }
}
