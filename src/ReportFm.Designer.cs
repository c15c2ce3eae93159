namespace galrorio
{
    partial class ReportFm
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
            this.scoreLB = new System.Windows.Forms.Label();
            this.OKBT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // headLB
            // 
            this.headLB.AutoSize = true;
            this.headLB.Font = new System.Drawing.Font("宋体", 12F);
            this.headLB.Location = new System.Drawing.Point(20, 20);
            this.headLB.Name = "headLB";
            this.headLB.Size = new System.Drawing.Size(560, 60);
            this.headLB.TabIndex = 0;
            // 
            // scoreLB
            // 
            this.scoreLB.AutoSize = true;
            this.scoreLB.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.scoreLB.Location = new System.Drawing.Point(20, 110);
            this.scoreLB.Name = "scoreLB";
            this.scoreLB.Size = new System.Drawing.Size(200, 20);
            this.scoreLB.TabIndex = 1;
            // 
            // OKBT
            // 
            this.OKBT.Location = new System.Drawing.Point(260, 150);
            this.OKBT.Name = "OKBT";
            this.OKBT.Size = new System.Drawing.Size(75, 23);
            this.OKBT.TabIndex = 2;
            this.OKBT.Text = "确定";
            this.OKBT.Click += new System.EventHandler(this.OKBT_Click);
            // 
            // ReportFm
            // 
            this.AcceptButton = this.OKBT;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 190);
            this.Controls.Add(this.OKBT);
            this.Controls.Add(this.scoreLB);
            this.Controls.Add(this.headLB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ReportFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "考试成绩";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label headLB;
        private System.Windows.Forms.Label scoreLB;
        private System.Windows.Forms.Button OKBT;
    }
}
