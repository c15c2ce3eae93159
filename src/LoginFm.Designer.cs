namespace galrorio
{
    partial class LoginFm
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.mmc1 = new ControlLib.MMC();
            this.label1 = new System.Windows.Forms.Label();
            this.EmpIDTB = new System.Windows.Forms.TextBox();
            this.AuthorizedCB = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SupervisorTB = new System.Windows.Forms.TextBox();
            this.LoginBT = new System.Windows.Forms.Button();
            this.PracticeBT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.ForeColor = System.Drawing.Color.White;
            this.labelX1.Location = new System.Drawing.Point(32, 7);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(250, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "台州农信达标系统";
            // 
            // mmc1
            // 
            this.mmc1.BackColor = System.Drawing.Color.Transparent;
            this.mmc1.Location = new System.Drawing.Point(370, 9);
            this.mmc1.MmcStyle = "1";
            this.mmc1.Name = "mmc1";
            this.mmc1.Size = new System.Drawing.Size(19, 19);
            this.mmc1.TabIndex = 8;
            this.mmc1.MmcClick += new ControlLib.MMC.LMmcClick(this.mmc1_MmcClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(80, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "柜员号：";
            // 
            // EmpIDTB
            // 
            this.EmpIDTB.Location = new System.Drawing.Point(160, 51);
            this.EmpIDTB.Name = "EmpIDTB";
            this.EmpIDTB.Size = new System.Drawing.Size(150, 21);
            this.EmpIDTB.TabIndex = 2;
            // 
            // AuthorizedCB
            // 
            this.AuthorizedCB.AutoSize = true;
            this.AuthorizedCB.BackColor = System.Drawing.Color.Transparent;
            this.AuthorizedCB.Location = new System.Drawing.Point(82, 84);
            this.AuthorizedCB.Name = "AuthorizedCB";
            this.AuthorizedCB.Size = new System.Drawing.Size(72, 16);
            this.AuthorizedCB.TabIndex = 3;
            this.AuthorizedCB.Text = "授权登录";
            this.AuthorizedCB.CheckedChanged += new System.EventHandler(this.AuthorizedCB_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(80, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "授权柜员号：";
            // 
            // SupervisorTB
            // 
            this.SupervisorTB.Enabled = false;
            this.SupervisorTB.Location = new System.Drawing.Point(160, 109);
            this.SupervisorTB.Name = "SupervisorTB";
            this.SupervisorTB.Size = new System.Drawing.Size(150, 21);
            this.SupervisorTB.TabIndex = 5;
            // 
            // LoginBT
            // 
            this.LoginBT.Location = new System.Drawing.Point(110, 150);
            this.LoginBT.Name = "LoginBT";
            this.LoginBT.Size = new System.Drawing.Size(75, 23);
            this.LoginBT.TabIndex = 6;
            this.LoginBT.Text = "登录";
            this.LoginBT.Click += new System.EventHandler(this.LoginBT_Click);
            // 
            // PracticeBT
            // 
            this.PracticeBT.Location = new System.Drawing.Point(215, 150);
            this.PracticeBT.Name = "PracticeBT";
            this.PracticeBT.Size = new System.Drawing.Size(75, 23);
            this.PracticeBT.TabIndex = 7;
            this.PracticeBT.Text = "练习";
            this.PracticeBT.Click += new System.EventHandler(this.PracticeBT_Click);
            // 
            // LoginFm
            // 
            this.AcceptButton = this.LoginBT;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(91, 141, 192);
            this.ClientSize = new System.Drawing.Size(400, 195);
            this.Controls.Add(this.PracticeBT);
            this.Controls.Add(this.LoginBT);
            this.Controls.Add(this.SupervisorTB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AuthorizedCB);
            this.Controls.Add(this.EmpIDTB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mmc1);
            this.Controls.Add(this.labelX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LoginFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private ControlLib.MMC mmc1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox EmpIDTB;
        private System.Windows.Forms.CheckBox AuthorizedCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox SupervisorTB;
        private System.Windows.Forms.Button LoginBT;
        private System.Windows.Forms.Button PracticeBT;
    }
}
