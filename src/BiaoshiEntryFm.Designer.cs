namespace galrorio
{
    partial class BiaoshiEntryFm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BiaoshiEntryFm));
            this.label1 = new System.Windows.Forms.Label();
            this.ItemsCB = new System.Windows.Forms.ComboBox();
            this.StartBT = new System.Windows.Forms.Button();
            this.PrintBT = new System.Windows.Forms.Button();
            this.mmc1 = new ControlLib.MMC();
            this.BiSaiCB = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(5, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "清选择表式试题";
            // 
            // ItemsCB
            // 
            this.ItemsCB.FormattingEnabled = true;
            this.ItemsCB.Location = new System.Drawing.Point(109, 37);
            this.ItemsCB.Name = "ItemsCB";
            this.ItemsCB.Size = new System.Drawing.Size(95, 20);
            this.ItemsCB.TabIndex = 1;
            // 
            // StartBT
            // 
            this.StartBT.Location = new System.Drawing.Point(210, 35);
            this.StartBT.Name = "StartBT";
            this.StartBT.Size = new System.Drawing.Size(75, 23);
            this.StartBT.TabIndex = 2;
            this.StartBT.Text = "开始练习";
            this.StartBT.UseVisualStyleBackColor = true;
            this.StartBT.Click += new System.EventHandler(this.StartBT_Click);
            // 
            // PrintBT
            // 
            this.PrintBT.Location = new System.Drawing.Point(291, 35);
            this.PrintBT.Name = "PrintBT";
            this.PrintBT.Size = new System.Drawing.Size(49, 23);
            this.PrintBT.TabIndex = 3;
            this.PrintBT.Text = "打印";
            this.PrintBT.UseVisualStyleBackColor = true;
            this.PrintBT.Click += new System.EventHandler(this.PrintBT_Click);
            // 
            // mmc1
            // 
            this.mmc1.BackColor = System.Drawing.Color.Transparent;
            this.mmc1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mmc1.Location = new System.Drawing.Point(326, 4);
            this.mmc1.Margin = new System.Windows.Forms.Padding(4);
            this.mmc1.MmcStyle = "1";
            this.mmc1.Name = "mmc1";
            this.mmc1.Size = new System.Drawing.Size(19, 19);
            this.mmc1.TabIndex = 28;
            this.mmc1.MmcClick += new ControlLib.MMC.LMmcClick(this.mmc1_MmcClick);
            // 
            // BiSaiCB
            // 
            this.BiSaiCB.AutoSize = true;
            this.BiSaiCB.Location = new System.Drawing.Point(7, 55);
            this.BiSaiCB.Name = "BiSaiCB";
            this.BiSaiCB.Size = new System.Drawing.Size(96, 16);
            this.BiSaiCB.TabIndex = 29;
            this.BiSaiCB.Text = "是否比赛模式";
            this.BiSaiCB.UseVisualStyleBackColor = true;
            this.BiSaiCB.CheckedChanged += new System.EventHandler(this.BiSaiCB_CheckedChanged);
            // 
            // BiaoshiEntryFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(354, 80);
            this.Controls.Add(this.BiSaiCB);
            this.Controls.Add(this.mmc1);
            this.Controls.Add(this.PrintBT);
            this.Controls.Add(this.StartBT);
            this.Controls.Add(this.ItemsCB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BiaoshiEntryFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BiaoshiEntryFm";
            this.Load += new System.EventHandler(this.BiaoshiEntryFm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BiaoshiEntryFm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BiaoshiEntryFm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BiaoshiEntryFm_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ItemsCB;
        private System.Windows.Forms.Button StartBT;
        private System.Windows.Forms.Button PrintBT;
        private ControlLib.MMC mmc1;
        private System.Windows.Forms.CheckBox BiSaiCB;
    }
}
