namespace galrorio
{
    partial class LoadDictFm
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
            this.loadBT = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // loadBT
            // 
            this.loadBT.Location = new System.Drawing.Point(60, 30);
            this.loadBT.Name = "loadBT";
            this.loadBT.Size = new System.Drawing.Size(160, 23);
            this.loadBT.TabIndex = 0;
            this.loadBT.Text = "选择字库文件并导入";
            this.loadBT.Click += new System.EventHandler(this.loadBT_Click);
            // 
            // LoadDictFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 80);
            this.Controls.Add(this.loadBT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LoadDictFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入字库";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button loadBT;
    }
}
