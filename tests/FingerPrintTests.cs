/*
 * Checks the fingerprint gate that comes before a test. The constructor switches
 * isFingerPrintVerify on in the config and opens a fresh exam; Dispose switches it off and deletes
 * finger.txt, so no test inherits a finger. Finger writes the finger the reader will report. The
 * tests cover an enrolled finger, three failures that leave the main window open, and the
 * authorised login, where the supervisor's number and then the supervisor's finger are checked.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace galrorio.Tests
{
    /// <summary>config.ini 的 isFingerPrintVerify 为 True；指纹仪上的手指写在 finger.txt 里</summary>
    public class FingerPrintTests : IDisposable
    {
        public FingerPrintTests()
        {
            // xUnit builds a new instance for every test, so this setup and Dispose bracket each
            // test.
            Verify("True");
            Ui.NewExam();
        }

        public void Dispose()
        {
            Verify("False");
            File.Delete("finger.txt");
        }

        static void Verify(string on)
        {
            Util.setCfg(new NameValueCollection { { "isFingerPrintVerify", on } });
        }

        static void Finger(string finger)
        {
            // Each call replaces the file, so the finger written last is the one the next check
            // sees.
            File.WriteAllText("finger.txt", finger + "\n");
        }

        [Fact]
        public void EnrolledFingerStartsTheTest()
        {
            Finger("FP-100002-Q9M4");
            string opened = null;
            // The score is ignored; these steps only serve to leave the play form and close the
            // program.
            Ui.Step[] quit = Ui.Quit(s => { });
            Ui.Start(Ui.Login("100002"),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "BiaoshiBT_Click")),
                Ui.On<BiaoShiPlayFm>(f => opened = f.GetType().Name), quit[0], quit[1], quit[2],
                Ui.Close<ProjectsFm>());
            Assert.Equal("BiaoShiPlayFm", opened);
            Assert.Empty(Ui.Messages);
        }

        [Theory]
        [InlineData("100002", "FP-100001-A7K2", "\r\n指纹认证失败 = 指纹不符")]
        [InlineData("100003", "FP-100001-A7K2", "\r\n获取用户状态失败 = 柜员未登记指纹")]
        [InlineData("100002", null, "\r\n采集指纹特征失败 = -1")]
        public void OtherFingerKeepsTheMainWindow(string empID, string finger, string driverMessage)
        {
            // With a null finger no file is written, and the last row expects the driver error -1.
            if (finger != null) Finger(finger);
            Ui.Start(Ui.Login(empID),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "HanziBT_Click")), Ui.Box(), Ui.Box(),
                Ui.Close<ProjectsFm>());
            // The driver's text can end in NUL characters, so they are trimmed. The second box is
            // the program's own refusal, after which the main window is still there to be closed.
            Assert.Equal(new[] { driverMessage, "柜员指纹验证失败" }, new[] { Ui.Messages[0].TrimEnd('\0'), Ui.Messages[1] });
        }

        [Fact]
        public void AuthorizedLoginNeedsTheSupervisorsNumberAndFinger()
        {
            Finger("FP-100001-A7K2");
            string opened = null;
            Ui.Step[] quit = Ui.Quit(s => { });
            // Fills the supervisor number on the authorisation dialog and presses OK.
            Action<LoginAuthorizedFm, string> ok = (f, supervisor) =>
            {
                Ui.Get<TextBox>(f, "SupervisorTB").Text = supervisor;
                Ui.Click(f, "OKBT_Click");
            };
            // The dialog first gets an empty number, then a number other than the login
            // supervisor, then a cancel, after which the main window can still start a test. Next
            // the right supervisor number is given while the teller's finger 100001 is on the
            // reader, so the finger check fails. The test opens only once the supervisor's finger
            // has been written.
            Ui.Start(Ui.Login("100001", "200001"),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "HanziBT_Click")),
                Ui.On<LoginAuthorizedFm>(f => ok(f, "")), Ui.Box(),
                Ui.On<LoginAuthorizedFm>(f => ok(f, "100002")), Ui.Box(),
                Ui.On<LoginAuthorizedFm>(f => f.DialogResult = DialogResult.Cancel),
                Ui.On<ProjectsFm>(f => Ui.Click(f, "HanziBT_Click")),
                Ui.On<LoginAuthorizedFm>(f => ok(f, "200001")), Ui.Box(), Ui.Box(),
                Ui.On<LoginAuthorizedFm>(f => { Finger("FP-200001-S5D1"); ok(f, "200001"); }),
                Ui.On<HanZiPlayFm>(f => opened = f.GetType().Name), quit[0], quit[1], quit[2],
                Ui.Close<ProjectsFm>());
            Assert.Equal(new[] { "请输入授权柜员号！", "授权柜员号与登录时的授权柜员不符！", "\r\n指纹认证失败 = 指纹不符", "授权柜员指纹验证失败" },
                new[] { Ui.Messages[0], Ui.Messages[1], Ui.Messages[2].TrimEnd('\0'), Ui.Messages[3] });
            Assert.Equal("HanZiPlayFm", opened);
        }
    }
}
