// 替身：DevComponents.DotNetBar 是一套商业控件，任何包源都没有。
// 这里只写本程序用到的成员：LabelX 是普通 Label，ButtonX 是普通 Button，鼠标停在按钮上时显示 HoverImage。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { BlueOrb, Flat }

    public enum eDotNetBarStyle { StyleManagerControlled }

    public class ElementStyle
    {
        public string Class { get; set; }
    }

    public class LabelX : Label
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
    }

    public class ButtonX : Button
    {
        private Image normalImage;

        public Image HoverImage { get; set; }
        /// <summary>
        /// Stored only: unlike DotNetBar, where these pick the button's colours and rendering
        /// style, they change nothing here.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (HoverImage == null) return;
            normalImage = Image;
            Image = HoverImage;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (normalImage == null) return;
            Image = normalImage;
            normalImage = null;
        }
    }
}
