// 替身：ControlLib.MMC 是窗口右上角的关闭按钮，原控件库无处可得。
// 画一个“×”，点击时除了 Click 还发出 MmcClick。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLib
{
    public class MMC : UserControl
    {
        public delegate void LMmcClick(object sender, EventArgs e);

        public event LMmcClick MmcClick;

        public string MmcStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.White, 2))
            {
                e.Graphics.DrawLine(pen, 4, 4, Width - 5, Height - 5);
                e.Graphics.DrawLine(pen, Width - 5, 4, 4, Height - 5);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (MmcClick != null) MmcClick(this, e);
        }
    }
}
