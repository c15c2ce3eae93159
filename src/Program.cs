/*
 * Main reads three config keys while a prompt window is shown, copies them into a static session
 * dictionary, and runs the login form. The other static fields are shared by the forms. filter
 * blocks mouse clicks on whichever form is set as currentPlayFm.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace galrorio
{
    static class Program
    {
        private static Dictionary<string, string> infos = new Dictionary<string, string>();

        public static ProjectsFm mainFm;
        public static HanZiPlayFm playFm;
        /// <summary>
        /// 正在进行的考试窗体，filter 挡住对它的鼠标点击
        /// </summary>
        public static Form currentPlayFm;
        public static HanziEntryFm entryFm;
        public static IMessageFilter filter = new PlayMouseFilter();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            //读配置时显示提示窗
            UI.Prompt prompt = new UI.Prompt();
            prompt.Show();
            // Update forces the prompt to paint before getCfg blocks, because no message loop is
            // running yet.
            prompt.Update();
            NameValueCollection cfg = Util.getCfg(new string[] { "ServerIP", "EmpOrgID", "isFingerPrintVerify" });
            prompt.Close();
            // Without a config the program ends before any login.
            if (cfg == null) return;
            foreach (string key in cfg.AllKeys)
                AddInfo(key, cfg[key]);

            Application.Run(new LoginFm());
        }

        /// <summary>
        /// 读会话信息，未设置的键返回 null
        /// </summary>
        public static string getInfo(string key)
        {
            string value;
            // On a miss, TryGetValue sets value to null.
            infos.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// 写会话信息，已有的键被替换
        /// </summary>
        public static void AddInfo(string key, string value)
        {
            infos[key] = value;
        }
    }

    /// <summary>
    /// 考试中不许用鼠标：发给考试窗体上控件的鼠标按键消息被吞掉，考试窗体打开的对话框不受影响
    /// </summary>
    class PlayMouseFilter : IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x0201;
        /// <summary>
        /// The range 0x0201–0x0209 covers left, right and middle button down, up and double-click
        /// messages. Mouse move and wheel messages pass through.
        /// </summary>
        private const int WM_MBUTTONDBLCLK = 0x0209;

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg < WM_LBUTTONDOWN || m.Msg > WM_MBUTTONDBLCLK || Program.currentPlayFm == null)
                return false;
            Control target = Control.FromHandle(m.HWnd);
            // FindForm returns the dialog for controls on ConfirmFm or ReportFm, so those dialogs
            // still accept clicks. Returning true drops the message.
            return target != null && target.FindForm() == Program.currentPlayFm;
        }
    }
}
