namespace galrorio
{
    partial class HanZiPlayFm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HanZiPlayFm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.startTipTB = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.headLB = new System.Windows.Forms.Label();
            this.tRTB6 = new System.Windows.Forms.RichTextBox();
            this.lRTB6 = new System.Windows.Forms.RichTextBox();
            this.tRTB5 = new System.Windows.Forms.RichTextBox();
            this.lRTB5 = new System.Windows.Forms.RichTextBox();
            this.tRTB4 = new System.Windows.Forms.RichTextBox();
            this.tRTB3 = new System.Windows.Forms.RichTextBox();
            this.lRTB4 = new System.Windows.Forms.RichTextBox();
            this.lRTB3 = new System.Windows.Forms.RichTextBox();
            this.tRTB2 = new System.Windows.Forms.RichTextBox();
            this.lRTB2 = new System.Windows.Forms.RichTextBox();
            this.tRTB1 = new System.Windows.Forms.RichTextBox();
            this.lRTB1 = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.startTipTB);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.headLB);
            this.panel1.Controls.Add(this.tRTB6);
            this.panel1.Controls.Add(this.lRTB6);
            this.panel1.Controls.Add(this.tRTB5);
            this.panel1.Controls.Add(this.lRTB5);
            this.panel1.Controls.Add(this.tRTB4);
            this.panel1.Controls.Add(this.tRTB3);
            this.panel1.Controls.Add(this.lRTB4);
            this.panel1.Controls.Add(this.lRTB3);
            this.panel1.Controls.Add(this.tRTB2);
            this.panel1.Controls.Add(this.lRTB2);
            this.panel1.Controls.Add(this.tRTB1);
            this.panel1.Controls.Add(this.lRTB1);
            this.panel1.Location = new System.Drawing.Point(39, 3);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1454, 1149);
            this.panel1.TabIndex = 14;
            // 
            // startTipTB
            // 
            this.startTipTB.BackColor = System.Drawing.Color.Black;
            this.startTipTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.startTipTB.Font = new System.Drawing.Font("宋体", 18F);
            this.startTipTB.ForeColor = System.Drawing.Color.White;
            this.startTipTB.Location = new System.Drawing.Point(439, 1072);
            this.startTipTB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.startTipTB.Name = "startTipTB";
            this.startTipTB.Size = new System.Drawing.Size(440, 42);
            this.startTipTB.TabIndex = 237;
            this.startTipTB.Text = "输入第一个汉字后开始计时";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Black;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("宋体", 18F);
            this.textBox1.ForeColor = System.Drawing.Color.White;
            this.textBox1.Location = new System.Drawing.Point(18, 10);
            this.textBox1.Margin = new System.Windows.Forms.Padding(0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(1406, 128);
            this.textBox1.TabIndex = 236;
            this.textBox1.Text = "                            汉字输入考核v1.0版\r\n                                 \r\n                                                      程序设计： 王明  李华";
            // 
            // headLB
            // 
            this.headLB.AutoSize = true;
            this.headLB.BackColor = System.Drawing.Color.Black;
            this.headLB.Font = new System.Drawing.Font("宋体", 18F);
            this.headLB.ForeColor = System.Drawing.Color.White;
            this.headLB.Location = new System.Drawing.Point(99, 171);
            this.headLB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.headLB.Name = "headLB";
            this.headLB.Size = new System.Drawing.Size(1221, 108);
            this.headLB.TabIndex = 22;
            this.headLB.Text = "柜员号:                     姓名:               \r\n已用时间:    分    秒       输入总数:        个   其中正确:      个\r\n输入速度:       个／分      准 确 率:        ％";
            // 
            // tRTB6
            // 
            this.tRTB6.BackColor = System.Drawing.Color.Black;
            this.tRTB6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tRTB6.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tRTB6.ForeColor = System.Drawing.Color.White;
            this.tRTB6.Location = new System.Drawing.Point(26, 984);
            this.tRTB6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tRTB6.Name = "tRTB6";
            this.tRTB6.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.tRTB6.Size = new System.Drawing.Size(1406, 60);
            this.tRTB6.TabIndex = 25;
            this.tRTB6.Text = "";
            // 
            // lRTB6
            // 
            this.lRTB6.BackColor = System.Drawing.Color.Black;
            this.lRTB6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lRTB6.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lRTB6.ForeColor = System.Drawing.Color.White;
            this.lRTB6.Location = new System.Drawing.Point(26, 924);
            this.lRTB6.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lRTB6.Name = "lRTB6";
            this.lRTB6.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lRTB6.Size = new System.Drawing.Size(1406, 60);
            this.lRTB6.TabIndex = 26;
            this.lRTB6.Text = "";
            // 
            // tRTB5
            // 
            this.tRTB5.BackColor = System.Drawing.Color.Black;
            this.tRTB5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tRTB5.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tRTB5.ForeColor = System.Drawing.Color.White;
            this.tRTB5.Location = new System.Drawing.Point(26, 864);
            this.tRTB5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tRTB5.Name = "tRTB5";
            this.tRTB5.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.tRTB5.Size = new System.Drawing.Size(1406, 60);
            this.tRTB5.TabIndex = 23;
            this.tRTB5.Text = "";
            // 
            // lRTB5
            // 
            this.lRTB5.BackColor = System.Drawing.Color.Black;
            this.lRTB5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lRTB5.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lRTB5.ForeColor = System.Drawing.Color.White;
            this.lRTB5.Location = new System.Drawing.Point(26, 804);
            this.lRTB5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lRTB5.Name = "lRTB5";
            this.lRTB5.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lRTB5.Size = new System.Drawing.Size(1406, 60);
            this.lRTB5.TabIndex = 24;
            this.lRTB5.Text = "";
            // 
            // tRTB4
            // 
            this.tRTB4.BackColor = System.Drawing.Color.Black;
            this.tRTB4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tRTB4.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tRTB4.ForeColor = System.Drawing.Color.White;
            this.tRTB4.Location = new System.Drawing.Point(26, 744);
            this.tRTB4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tRTB4.Name = "tRTB4";
            this.tRTB4.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.tRTB4.Size = new System.Drawing.Size(1406, 60);
            this.tRTB4.TabIndex = 17;
            this.tRTB4.Text = "";
            // 
            // tRTB3
            // 
            this.tRTB3.BackColor = System.Drawing.Color.Black;
            this.tRTB3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tRTB3.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tRTB3.ForeColor = System.Drawing.Color.White;
            this.tRTB3.Location = new System.Drawing.Point(26, 624);
            this.tRTB3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tRTB3.Name = "tRTB3";
            this.tRTB3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.tRTB3.Size = new System.Drawing.Size(1406, 60);
            this.tRTB3.TabIndex = 16;
            this.tRTB3.Text = "";
            // 
            // lRTB4
            // 
            this.lRTB4.BackColor = System.Drawing.Color.Black;
            this.lRTB4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lRTB4.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lRTB4.ForeColor = System.Drawing.Color.White;
            this.lRTB4.Location = new System.Drawing.Point(26, 684);
            this.lRTB4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lRTB4.Name = "lRTB4";
            this.lRTB4.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lRTB4.Size = new System.Drawing.Size(1406, 60);
            this.lRTB4.TabIndex = 21;
            this.lRTB4.Text = "";
            // 
            // lRTB3
            // 
            this.lRTB3.BackColor = System.Drawing.Color.Black;
            this.lRTB3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lRTB3.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lRTB3.ForeColor = System.Drawing.Color.White;
            this.lRTB3.Location = new System.Drawing.Point(26, 564);
            this.lRTB3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lRTB3.Name = "lRTB3";
            this.lRTB3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lRTB3.Size = new System.Drawing.Size(1406, 60);
            this.lRTB3.TabIndex = 20;
            this.lRTB3.Text = "";
            // 
            // tRTB2
            // 
            this.tRTB2.BackColor = System.Drawing.Color.Black;
            this.tRTB2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tRTB2.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tRTB2.ForeColor = System.Drawing.Color.White;
            this.tRTB2.Location = new System.Drawing.Point(26, 504);
            this.tRTB2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tRTB2.Name = "tRTB2";
            this.tRTB2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.tRTB2.Size = new System.Drawing.Size(1406, 60);
            this.tRTB2.TabIndex = 15;
            this.tRTB2.Text = "";
            // 
            // lRTB2
            // 
            this.lRTB2.BackColor = System.Drawing.Color.Black;
            this.lRTB2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lRTB2.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lRTB2.ForeColor = System.Drawing.Color.White;
            this.lRTB2.Location = new System.Drawing.Point(26, 444);
            this.lRTB2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lRTB2.Name = "lRTB2";
            this.lRTB2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lRTB2.Size = new System.Drawing.Size(1406, 60);
            this.lRTB2.TabIndex = 19;
            this.lRTB2.Text = "";
            // 
            // tRTB1
            // 
            this.tRTB1.BackColor = System.Drawing.Color.Black;
            this.tRTB1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tRTB1.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tRTB1.ForeColor = System.Drawing.Color.White;
            this.tRTB1.Location = new System.Drawing.Point(26, 384);
            this.tRTB1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tRTB1.Name = "tRTB1";
            this.tRTB1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.tRTB1.Size = new System.Drawing.Size(1406, 60);
            this.tRTB1.TabIndex = 14;
            this.tRTB1.Text = "";
            // 
            // lRTB1
            // 
            this.lRTB1.BackColor = System.Drawing.Color.Black;
            this.lRTB1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lRTB1.Font = new System.Drawing.Font("仿宋", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lRTB1.ForeColor = System.Drawing.Color.White;
            this.lRTB1.Location = new System.Drawing.Point(26, 324);
            this.lRTB1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lRTB1.Name = "lRTB1";
            this.lRTB1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.lRTB1.Size = new System.Drawing.Size(1406, 60);
            this.lRTB1.TabIndex = 18;
            this.lRTB1.Text = "";
            // 
            // HanZiPlayFm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1536, 1152);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "HanZiPlayFm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "\\";
            this.Load += new System.EventHandler(this.HanZiPlayFm_Load);
            this.SizeChanged += new System.EventHandler(this.HanZiPlayFm_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label headLB;
        private System.Windows.Forms.RichTextBox tRTB6;
        private System.Windows.Forms.RichTextBox lRTB6;
        private System.Windows.Forms.RichTextBox tRTB5;
        private System.Windows.Forms.RichTextBox lRTB5;
        private System.Windows.Forms.RichTextBox tRTB4;
        private System.Windows.Forms.RichTextBox tRTB3;
        private System.Windows.Forms.RichTextBox lRTB4;
        private System.Windows.Forms.RichTextBox lRTB3;
        private System.Windows.Forms.RichTextBox tRTB2;
        private System.Windows.Forms.RichTextBox lRTB2;
        private System.Windows.Forms.RichTextBox tRTB1;
        private System.Windows.Forms.RichTextBox lRTB1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox startTipTB;
    }
}
