namespace galrorio
{
    partial class HanziEntryFm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HanziEntryFm));
            this.dictCB = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timeLimitCB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ranOrderCB = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.startBT = new DevComponents.DotNetBar.ButtonX();
            this.mmc1 = new ControlLib.MMC();
            this.SuspendLayout();
            // 
            // dictCB
            // 
            this.dictCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dictCB.FormattingEnabled = true;
            this.dictCB.Location = new System.Drawing.Point(158, 59);
            this.dictCB.Name = "dictCB";
            this.dictCB.Size = new System.Drawing.Size(121, 20);
            this.dictCB.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(40, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "请 选 择 字 库:";
            // 
            // timeLimitCB
            // 
            this.timeLimitCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeLimitCB.FormattingEnabled = true;
            this.timeLimitCB.Location = new System.Drawing.Point(158, 85);
            this.timeLimitCB.Name = "timeLimitCB";
            this.timeLimitCB.Size = new System.Drawing.Size(121, 20);
            this.timeLimitCB.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.Location = new System.Drawing.Point(40, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 14);
            this.label4.TabIndex = 9;
            this.label4.Text = "请选择练习时间:";
            // 
            // ranOrderCB
            // 
            this.ranOrderCB.AutoSize = true;
            this.ranOrderCB.BackColor = System.Drawing.Color.Transparent;
            this.ranOrderCB.Font = new System.Drawing.Font("宋体", 10F);
            this.ranOrderCB.Location = new System.Drawing.Point(158, 117);
            this.ranOrderCB.Name = "ranOrderCB";
            this.ranOrderCB.Size = new System.Drawing.Size(110, 18);
            this.ranOrderCB.TabIndex = 11;
            this.ranOrderCB.Text = "打乱文字顺序";
            this.ranOrderCB.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(287, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "分钟";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(29, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 30;
            this.label3.Text = "练习设置";
            // 
            // startBT
            // 
            this.startBT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.startBT.BackColor = System.Drawing.Color.Transparent;
            this.startBT.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.startBT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startBT.HoverImage = ((System.Drawing.Image)(resources.GetObject("startBT.HoverImage")));
            this.startBT.Image = ((System.Drawing.Image)(resources.GetObject("startBT.Image")));
            this.startBT.Location = new System.Drawing.Point(294, 159);
            this.startBT.Name = "startBT";
            this.startBT.Size = new System.Drawing.Size(74, 22);
            this.startBT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.startBT.TabIndex = 31;
            this.startBT.Click += new System.EventHandler(this.startBT_Click);
            // 
            // mmc1
            // 
            this.mmc1.BackColor = System.Drawing.Color.Transparent;
            this.mmc1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mmc1.Location = new System.Drawing.Point(369, 8);
            this.mmc1.MmcStyle = "1";
            this.mmc1.Name = "mmc1";
            this.mmc1.Size = new System.Drawing.Size(19, 19);
            this.mmc1.TabIndex = 32;
            this.mmc1.MmcClick += new ControlLib.MMC.LMmcClick(this.mmc1_MmcClick);
            // 
            // HanziEntryFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(400, 195);
            this.Controls.Add(this.mmc1);
            this.Controls.Add(this.startBT);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ranOrderCB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.timeLimitCB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dictCB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HanziEntryFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "torvero";
            this.Load += new System.EventHandler(this.EntryFm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HanziEntryFm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HanziEntryFm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.HanziEntryFm_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ComboBox dictCB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox timeLimitCB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ranOrderCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.ButtonX startBT;
        private ControlLib.MMC mmc1;
    }
}
