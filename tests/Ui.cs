/*
 * Runs the real program inside a test. Start clears Program's session info and the message list,
 * then starts a WinForms timer and calls Program.Main. Every 100 ms the timer looks at the topmost
 * visible form and runs the next step once that step's Ready check passes. Steps are built with
 * On, Box, Login, Quit and Close; Get, Click and Key reach private fields, handlers and
 * ProcessCmdKey by reflection. Server and NewExam call the exam server directly, using the address
 * in the config. Test parallelism is switched off for the assembly because Messages and Program's
 * state are static.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using galrorio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace galrorio.Tests
{
    /// <summary>
    /// 从 Program.Main 启动程序，由计时器按顺序操作最上层的窗体；弹出的消息框记入 Messages 后关闭。
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Includes non-public and static members, so reflection finds private fields, handlers and
        /// Main.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        public static List<string> Messages = new List<string>();

        public struct Step
        {
            public Func<Form, bool> Ready;
            public Action<Form> Act;
        }

        /// <summary>最上层窗体是 T 并且 ready 成立时执行 act</summary>
        public static Step On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            // Act casts without checking; Start runs it only on the form that has just passed
            // Ready.
            return new Step { Ready = f => f is T && (ready == null || ready((T)f)), Act = f => act((T)f) };
        }

        /// <summary>消息框：记下内容后关闭</summary>
        public static Step Box()
        {
            // Finds the message box by type name and reads its text from the private field
            // msgbox_text.
            return new Step { Ready = f => f.GetType().Name == "MessageBoxForm", Act = f => { Messages.Add((string)Get(f, "msgbox_text")); f.Close(); } };
        }

        public static Step Login(string empID, string supervisor = null)
        {
            return On<LoginFm>(f =>
            {
                Get<TextBox>(f, "EmpIDTB").Text = empID;
                // The supervisor box is ticked only when a supervisor is given, and it is
                // otherwise left empty.
                Get<CheckBox>(f, "AuthorizedCB").Checked = supervisor != null;
                Get<TextBox>(f, "SupervisorTB").Text = supervisor ?? "";
                Click(f, "LoginBT_Click");
            });
        }

        /// <summary>Esc → ConfirmFm 确定 → ReportFm 记下成绩后确定</summary>
        public static Step[] Quit(Action<string> score)
        {
            // The first step matches any form whose type name contains Play, so it covers both
            // drills and the typing form.
            return new[]
            {
                new Step { Ready = f => f.GetType().Name.Contains("Play"), Act = f => Key(f, Keys.Escape) },
                On<ConfirmFm>(f => f.DialogResult = DialogResult.OK),
                On<ReportFm>(f => { score(Get<Label>(f, "scoreLB").Text + "\n" + Get<Label>(f, "headLB").Text); Click(f, "OKBT_Click"); }),
            };
        }

        public static Step Close<T>() where T : Form
        {
            return On<T>(f => f.Close());
        }

        /// <summary>清空会话后运行 Main，依次执行 steps；30 秒内没有做完则逐个关闭窗体并失败</summary>
        public static void Start(params Step[] steps)
        {
            ((Dictionary<string, string>)typeof(Program).GetField("infos", Any).GetValue(null)).Clear();
            // Program's infos dictionary is cleared just above, so each run starts with no login
            // or practice entry; Messages then holds only this run's boxes.
            Messages.Clear();
            int next = 0;
            Form closing = null;
            // After 30 seconds no more steps run; the timer closes forms until Main returns, and
            // the final assert names the step that was not reached.
            DateTime until = DateTime.Now.AddSeconds(30);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // 窗体的 Load 里弹出的消息框排在该窗体之前
                List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                // A message box is preferred even when it is not last in OpenForms.
                Form top = open.LastOrDefault(f => f.GetType().Name == "MessageBoxForm") ?? open.LastOrDefault();
                if (DateTime.Now > until)
                {
                    // 每次关一个窗体，也在消息循环里关，计时器不停：关闭时打开的对话框（如成绩单）下一次再关
                    Form last = top ?? Application.OpenForms.Cast<Form>().LastOrDefault();
                    // closing remembers the form last asked to close, so a form whose close is
                    // still pending is not asked again.
                    if (last != null && last != closing)
                    {
                        closing = last;
                        last.BeginInvoke(new Action(last.Close));
                    }
                }
                else if (next < steps.Length && top != null && steps[next].Ready(top))
                {
                    // 计时器的 Tick 返回前不会再触发，所以步骤在消息循环里执行，它打开的对话框里计时器照常工作
                    Action<Form> act = steps[next++].Act;
                    // next moves on before the step runs, so a Tick that fires inside a dialog
                    // opened by this step already waits for the following step.
                    top.BeginInvoke(act, top);
                }
            };
            timer.Start();
            // Main returns only when the program's message loop ends; the timer keeps ticking
            // inside it.
            typeof(Program).GetMethod("Main", Any).Invoke(null, null);
            timer.Stop();
            // 一个进程里程序只启动一次；这里每次启动后停掉已关闭窗体的计时器，免得它们在下一次启动中触发
            foreach (Form f in new Form[] { Program.mainFm, Program.playFm, Program.currentPlayFm }.Where(f => f != null))
                foreach (FieldInfo field in f.GetType().GetFields(Any).Where(x => x.FieldType == typeof(Timer)))
                    ((Timer)field.GetValue(f)).Stop();
            // Fails unless every step ran, naming the first step not reached and all boxes seen.
            Assert.True(next == steps.Length, "stopped before step " + next + "; messages: " + string.Join(" | ", Messages));
        }

        public static object Get(object o, string name)
        {
            // Walks up the base types because GetField does not return private fields declared in
            // a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, Any);
                if (field != null) return field.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static T Get<T>(object o, string name)
        {
            return (T)Get(o, name);
        }

        public static void Click(Form f, string handler)
        {
            // Invokes the handler by name with the form itself as sender and empty event args.
            f.GetType().GetMethod(handler, Any).Invoke(f, new object[] { f, EventArgs.Empty });
        }

        public static void Key(Form f, Keys key)
        {
            // ProcessCmdKey gets an empty Message and only the key code.
            f.GetType().GetMethod("ProcessCmdKey", Any).Invoke(f, new object[] { new Message(), key });
        }

        /// <summary>考试服务器替身上另一台机器的请求</summary>
        public static string Server(string action, params string[] pairs)
        {
            NameValueCollection nc = new NameValueCollection();
            // pairs alternate name and value; an odd count throws on the missing value.
            for (int i = 0; i < pairs.Length; i += 2) nc.Add(pairs[i], pairs[i + 1]);
            using (WebClient client = new WebClient())
                return Encoding.UTF8.GetString(client.UploadValues("http://" + Util.getCfg(new[] { "ServerIP" })["ServerIP"] + "/Interface/Examination.ashx?Action=" + action, nc));
        }

        /// <summary>另开一场考试，返回 ExID</summary>
        public static string NewExam(double start = -1, double end = 60, string bsDb = "0")
        {
            // ToString uses the current culture, so a value such as 4.9 is sent with that
            // culture's decimal separator.
            string ret = Server("NewExam", "Start", start.ToString(), "End", end.ToString(), "BsDb", bsDb);
            // The first run of digits in the reply is taken as the exam ID; a reply without digits
            // gives an empty string.
            return System.Text.RegularExpressions.Regex.Match(ret, "\\d+").Value;
        }
    }
}
