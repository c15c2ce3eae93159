namespace galrorio
{
    partial class ProjectsFm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectsFm));
            this.msgLB = new System.Windows.Forms.Label();
            this.TitleLB = new DevComponents.DotNetBar.LabelX();
            this.mmc1 = new ControlLib.MMC();
            this.HanziBT = new DevComponents.DotNetBar.ButtonX();
            this.BiaoshiBT = new DevComponents.DotNetBar.ButtonX();
            this.ViewScoreBT = new DevComponents.DotNetBar.ButtonX();
            this.IMEsCB = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.FingerHintLB = new System.Windows.Forms.Label();
            this.BiaoshiBankLB = new System.Windows.Forms.Label();
            this.HanziBankLB = new System.Windows.Forms.Label();
            this.HanziBT.SuspendLayout();
            this.BiaoshiBT.SuspendLayout();
            this.SuspendLayout();
            // 
            // msgLB
            // 
            this.msgLB.AutoSize = true;
            this.msgLB.BackColor = System.Drawing.Color.Transparent;
            this.msgLB.Location = new System.Drawing.Point(133, 40);
            this.msgLB.Name = "msgLB";
            this.msgLB.Size = new System.Drawing.Size(149, 12);
            this.msgLB.TabIndex = 6;
            this.msgLB.Text = "您的考试时间剩余#1分#2秒";
            // 
            // TitleLB
            // 
            this.TitleLB.BackColor = System.Drawing.Color.Transparent;
            this.TitleLB.BackgroundStyle.Class = "";
            this.TitleLB.ForeColor = System.Drawing.Color.White;
            this.TitleLB.Location = new System.Drawing.Point(32, 7);
            this.TitleLB.Name = "TitleLB";
            this.TitleLB.Size = new System.Drawing.Size(250, 23);
            this.TitleLB.TabIndex = 23;
            this.TitleLB.Text = "台州农信达标系统";
            // 
            // mmc1
            // 
            this.mmc1.BackColor = System.Drawing.Color.Transparent;
            this.mmc1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mmc1.Location = new System.Drawing.Point(370, 9);
            this.mmc1.Margin = new System.Windows.Forms.Padding(4);
            this.mmc1.MmcStyle = "1";
            this.mmc1.Name = "mmc1";
            this.mmc1.Size = new System.Drawing.Size(19, 19);
            this.mmc1.TabIndex = 27;
            this.mmc1.Click += new System.EventHandler(this.CloseBT_Click);
            // 
            // HanziBT
            // 
            this.HanziBT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.HanziBT.BackColor = System.Drawing.Color.Transparent;
            this.HanziBT.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.HanziBT.Controls.Add(this.HanziBankLB);
            this.HanziBT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HanziBT.HoverImage = ((System.Drawing.Image)(resources.GetObject("HanziBT.HoverImage")));
            this.HanziBT.Image = ((System.Drawing.Image)(resources.GetObject("HanziBT.Image")));
            this.HanziBT.Location = new System.Drawing.Point(46, 58);
            this.HanziBT.Name = "HanziBT";
            this.HanziBT.Size = new System.Drawing.Size(105, 83);
            this.HanziBT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.HanziBT.TabIndex = 29;
            this.HanziBT.Click += new System.EventHandler(this.HanziBT_Click);
            // 
            // BiaoshiBT
            // 
            this.BiaoshiBT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BiaoshiBT.BackColor = System.Drawing.Color.Transparent;
            this.BiaoshiBT.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.BiaoshiBT.Controls.Add(this.BiaoshiBankLB);
            this.BiaoshiBT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BiaoshiBT.HoverImage = ((System.Drawing.Image)(resources.GetObject("BiaoshiBT.HoverImage")));
            this.BiaoshiBT.Image = ((System.Drawing.Image)(resources.GetObject("BiaoshiBT.Image")));
            this.BiaoshiBT.Location = new System.Drawing.Point(160, 58);
            this.BiaoshiBT.Name = "BiaoshiBT";
            this.BiaoshiBT.Size = new System.Drawing.Size(105, 83);
            this.BiaoshiBT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BiaoshiBT.TabIndex = 30;
            this.BiaoshiBT.Click += new System.EventHandler(this.BiaoshiBT_Click);
            // 
            // ViewScoreBT
            // 
            this.ViewScoreBT.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ViewScoreBT.BackColor = System.Drawing.Color.Transparent;
            this.ViewScoreBT.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.ViewScoreBT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ViewScoreBT.HoverImage = ((System.Drawing.Image)(resources.GetObject("ViewScoreBT.HoverImage")));
            this.ViewScoreBT.Image = ((System.Drawing.Image)(resources.GetObject("ViewScoreBT.Image")));
            this.ViewScoreBT.Location = new System.Drawing.Point(271, 58);
            this.ViewScoreBT.Name = "ViewScoreBT";
            this.ViewScoreBT.Size = new System.Drawing.Size(105, 83);
            this.ViewScoreBT.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ViewScoreBT.TabIndex = 31;
            this.ViewScoreBT.Click += new System.EventHandler(this.ViewScoreBT_Click);
            // 
            // IMEsCB
            // 
            this.IMEsCB.FormattingEnabled = true;
            this.IMEsCB.Location = new System.Drawing.Point(135, 161);
            this.IMEsCB.Name = "IMEsCB";
            this.IMEsCB.Size = new System.Drawing.Size(201, 20);
            this.IMEsCB.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 165);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "清选择汉字输入法";
            // 
            // FingerHintLB
            // 
            this.FingerHintLB.AutoSize = true;
            this.FingerHintLB.BackColor = System.Drawing.Color.Transparent;
            this.FingerHintLB.ForeColor = System.Drawing.Color.Red;
            this.FingerHintLB.Location = new System.Drawing.Point(165, 40);
            this.FingerHintLB.Name = "FingerHintLB";
            this.FingerHintLB.Size = new System.Drawing.Size(77, 12);
            this.FingerHintLB.TabIndex = 34;
            this.FingerHintLB.Text = "请按指纹....";
            // 
            // BiaoshiBankLB
            // 
            this.BiaoshiBankLB.AutoSize = true;
            this.BiaoshiBankLB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BiaoshiBankLB.Location = new System.Drawing.Point(20, 69);
            this.BiaoshiBankLB.Name = "BiaoshiBankLB";
            this.BiaoshiBankLB.Size = new System.Drawing.Size(65, 12);
            this.BiaoshiBankLB.TabIndex = 0;
            this.BiaoshiBankLB.Text = "考试题库：";
            this.BiaoshiBankLB.Visible = false;
            // 
            // HanziBankLB
            // 
            this.HanziBankLB.AutoSize = true;
            this.HanziBankLB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.HanziBankLB.Location = new System.Drawing.Point(9, 68);
            this.HanziBankLB.Name = "HanziBankLB";
            this.HanziBankLB.Size = new System.Drawing.Size(65, 12);
            this.HanziBankLB.TabIndex = 0;
            this.HanziBankLB.Text = "考试题库：";
            this.HanziBankLB.Visible = false;
            // 
            // ProjectsFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(400, 195);
            this.Controls.Add(this.BiaoshiBT);
            this.Controls.Add(this.FingerHintLB);
            this.Controls.Add(this.IMEsCB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ViewScoreBT);
            this.Controls.Add(this.HanziBT);
            this.Controls.Add(this.mmc1);
            this.Controls.Add(this.TitleLB);
            this.Controls.Add(this.msgLB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ProjectsFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form4";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectsFm_FormClosing);
            this.Load += new System.EventHandler(this.ProjectsFm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProjectsFm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProjectsFm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProjectsFm_MouseUp);
            this.HanziBT.ResumeLayout(false);
            this.HanziBT.PerformLayout();
            this.BiaoshiBT.ResumeLayout(false);
            this.BiaoshiBT.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX TitleLB;
        private ControlLib.MMC mmc1;
        private DevComponents.DotNetBar.ButtonX HanziBT;
        private DevComponents.DotNetBar.ButtonX BiaoshiBT;
        private DevComponents.DotNetBar.ButtonX ViewScoreBT;
        private System.Windows.Forms.ComboBox IMEsCB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label FingerHintLB;
        private System.Windows.Forms.Label BiaoshiBankLB;
        private System.Windows.Forms.Label HanziBankLB;
    }
}
