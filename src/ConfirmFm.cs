using System.Windows.Forms;

namespace galrorio
{
    /// <summary>
    /// 考试中按 Esc 时询问是否退出：确定为 OK，取消为 Cancel
    /// </summary>
    public partial class ConfirmFm : Form
    {
        public ConfirmFm()
        {
            InitializeComponent();
        }
    }
}
