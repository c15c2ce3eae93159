/*
 * Lets the user pick a file and copies it into the HanziKu folder beside the executable, keeping
 * its base name with a .dat extension.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace galrorio
{
    /// <summary>
    /// 导入汉字字库：选一个文本文件，复制到 HanziKu 下，名为“文件名.dat”
    /// </summary>
    public partial class LoadDictFm : Form
    {
        public LoadDictFm()
        {
            InitializeComponent();
        }

        private void loadBT_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "文本文件|*.txt;*.dat|所有文件|*.*";
            if (ofd.ShowDialog() != DialogResult.OK) return;

            string appPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string name = Path.GetFileNameWithoutExtension(ofd.FileName);
            // For example, words.txt becomes HanziKu\words.dat. An existing file of that name is
            // overwritten, and the HanziKu folder must already exist.
            File.Copy(ofd.FileName, Path.Combine(appPath, "HanziKu", name + ".dat"), true);
            this.Close();
        }
    }
}
