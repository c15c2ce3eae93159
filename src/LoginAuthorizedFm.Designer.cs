namespace galrorio
{
    partial class LoginAuthorizedFm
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
            this.label1 = new System.Windows.Forms.Label();
            this.SupervisorTB = new System.Windows.Forms.TextBox();
            this.OKBT = new System.Windows.Forms.Button();
            this.CancelBT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "授权柜员号：";
            // 
            // SupervisorTB
            // 
            this.SupervisorTB.Location = new System.Drawing.Point(100, 26);
            this.SupervisorTB.Name = "SupervisorTB";
            this.SupervisorTB.Size = new System.Drawing.Size(150, 21);
            this.SupervisorTB.TabIndex = 1;
            // 
            // OKBT
            // 
            this.OKBT.Location = new System.Drawing.Point(50, 70);
            this.OKBT.Name = "OKBT";
            this.OKBT.Size = new System.Drawing.Size(75, 23);
            this.OKBT.TabIndex = 2;
            this.OKBT.Text = "确定";
            this.OKBT.Click += new System.EventHandler(this.OKBT_Click);
            // 
            // CancelBT
            // 
            this.CancelBT.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBT.Location = new System.Drawing.Point(150, 70);
            this.CancelBT.Name = "CancelBT";
            this.CancelBT.Size = new System.Drawing.Size(75, 23);
            this.CancelBT.TabIndex = 3;
            this.CancelBT.Text = "取消";
            // 
            // LoginAuthorizedFm
            // 
            this.AcceptButton = this.OKBT;
            this.CancelButton = this.CancelBT;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 120);
            this.Controls.Add(this.CancelBT);
            this.Controls.Add(this.OKBT);
            this.Controls.Add(this.SupervisorTB);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LoginAuthorizedFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "授权开考";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox SupervisorTB;
        private System.Windows.Forms.Button OKBT;
        private System.Windows.Forms.Button CancelBT;
    }
}
