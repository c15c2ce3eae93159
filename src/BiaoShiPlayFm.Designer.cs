namespace galrorio
{
    partial class BiaoShiPlayFm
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
            this.headLB = new System.Windows.Forms.Label();
            this.blockLB = new System.Windows.Forms.Label();
            this.startTipLB = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // headLB
            // 
            this.headLB.AutoSize = true;
            this.headLB.Font = new System.Drawing.Font("宋体", 14F);
            this.headLB.Location = new System.Drawing.Point(20, 15);
            this.headLB.Name = "headLB";
            this.headLB.Size = new System.Drawing.Size(700, 40);
            this.headLB.TabIndex = 0;
            this.headLB.Text = "柜员号:                     姓名:               \r\n已用时间:    分    秒       输入总数:        个   其中正确:      个";
            // 
            // blockLB
            // 
            this.blockLB.AutoSize = true;
            this.blockLB.Font = new System.Drawing.Font("宋体", 14F);
            this.blockLB.Location = new System.Drawing.Point(20, 75);
            this.blockLB.Name = "blockLB";
            this.blockLB.Size = new System.Drawing.Size(150, 20);
            this.blockLB.TabIndex = 1;
            // 
            // startTipLB
            // 
            this.startTipLB.AutoSize = true;
            this.startTipLB.Font = new System.Drawing.Font("宋体", 14F);
            this.startTipLB.Location = new System.Drawing.Point(400, 75);
            this.startTipLB.Name = "startTipLB";
            this.startTipLB.Size = new System.Drawing.Size(300, 20);
            this.startTipLB.TabIndex = 2;
            this.startTipLB.Text = "输入第一个字符后开始计时，回车进入下一项";
            // 
            // BiaoShiPlayFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1040, 720);
            this.Controls.Add(this.startTipLB);
            this.Controls.Add(this.blockLB);
            this.Controls.Add(this.headLB);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BiaoShiPlayFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "表式录入";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label headLB;
        private System.Windows.Forms.Label blockLB;
        private System.Windows.Forms.Label startTipLB;
    }
}
