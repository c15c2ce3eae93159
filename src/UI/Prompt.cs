/*
 * Borderless, centred notice window whose look is set entirely in its designer.
 */
using System.Windows.Forms;

namespace galrorio.UI
{
    public partial class Prompt : Form
    {
        public Prompt()
        {
            InitializeComponent();
        }
    }
}
