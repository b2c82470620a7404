namespace chatroom
{
    partial class news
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(news));
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.全部ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.娱乐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自然ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.科学ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.政治ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商业ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.国际ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.体育ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.生活ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地方ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.我的下载ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("楷体", 14F);
            this.label10.Location = new System.Drawing.Point(321, 632);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 26);
            this.label10.TabIndex = 17;
            this.label10.Text = "页数";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("楷体", 14F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(207, 634);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 23);
            this.label1.TabIndex = 19;
            this.label1.Text = "上一页";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            this.label1.MouseEnter += new System.EventHandler(this.label1_MouseEnter);
            this.label1.MouseLeave += new System.EventHandler(this.label1_MouseLeave);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("楷体", 14F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Location = new System.Drawing.Point(413, 634);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 23);
            this.label8.TabIndex = 18;
            this.label8.Text = "下一页";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Click += new System.EventHandler(this.label8_Click_1);
            this.label8.MouseEnter += new System.EventHandler(this.label8_MouseEnter);
            this.label8.MouseLeave += new System.EventHandler(this.label8_MouseLeave);
            // 
            // menuStrip1
            // 
            this.menuStrip1.AutoSize = false;
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Font = new System.Drawing.Font("楷体", 13F);
            this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全部ToolStripMenuItem,
            this.娱乐ToolStripMenuItem,
            this.自然ToolStripMenuItem,
            this.科学ToolStripMenuItem,
            this.政治ToolStripMenuItem,
            this.商业ToolStripMenuItem,
            this.国际ToolStripMenuItem,
            this.体育ToolStripMenuItem,
            this.生活ToolStripMenuItem,
            this.地方ToolStripMenuItem,
            this.刷新ToolStripMenuItem,
            this.我的下载ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(-1, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(755, 47);
            this.menuStrip1.TabIndex = 22;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 全部ToolStripMenuItem
            // 
            this.全部ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.全部ToolStripMenuItem.Name = "全部ToolStripMenuItem";
            this.全部ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.全部ToolStripMenuItem.Text = "全部";
            this.全部ToolStripMenuItem.Click += new System.EventHandler(this.全部ToolStripMenuItem_Click);
            // 
            // 娱乐ToolStripMenuItem
            // 
            this.娱乐ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.娱乐ToolStripMenuItem.Name = "娱乐ToolStripMenuItem";
            this.娱乐ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.娱乐ToolStripMenuItem.Text = "娱乐";
            this.娱乐ToolStripMenuItem.Click += new System.EventHandler(this.娱乐ToolStripMenuItem_Click);
            // 
            // 自然ToolStripMenuItem
            // 
            this.自然ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.自然ToolStripMenuItem.Name = "自然ToolStripMenuItem";
            this.自然ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.自然ToolStripMenuItem.Text = "自然";
            this.自然ToolStripMenuItem.Click += new System.EventHandler(this.自然ToolStripMenuItem_Click);
            // 
            // 科学ToolStripMenuItem
            // 
            this.科学ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.科学ToolStripMenuItem.Name = "科学ToolStripMenuItem";
            this.科学ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.科学ToolStripMenuItem.Text = "科学";
            this.科学ToolStripMenuItem.Click += new System.EventHandler(this.科学ToolStripMenuItem_Click);
            // 
            // 政治ToolStripMenuItem
            // 
            this.政治ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.政治ToolStripMenuItem.Name = "政治ToolStripMenuItem";
            this.政治ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.政治ToolStripMenuItem.Text = "政治";
            this.政治ToolStripMenuItem.Click += new System.EventHandler(this.政治ToolStripMenuItem_Click);
            // 
            // 商业ToolStripMenuItem
            // 
            this.商业ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.商业ToolStripMenuItem.Name = "商业ToolStripMenuItem";
            this.商业ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.商业ToolStripMenuItem.Text = "商业";
            this.商业ToolStripMenuItem.Click += new System.EventHandler(this.商业ToolStripMenuItem_Click);
            // 
            // 国际ToolStripMenuItem
            // 
            this.国际ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.国际ToolStripMenuItem.Name = "国际ToolStripMenuItem";
            this.国际ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.国际ToolStripMenuItem.Text = "国际";
            this.国际ToolStripMenuItem.Click += new System.EventHandler(this.国际ToolStripMenuItem_Click);
            // 
            // 体育ToolStripMenuItem
            // 
            this.体育ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.体育ToolStripMenuItem.Name = "体育ToolStripMenuItem";
            this.体育ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.体育ToolStripMenuItem.Text = "体育";
            this.体育ToolStripMenuItem.Click += new System.EventHandler(this.体育ToolStripMenuItem_Click);
            // 
            // 生活ToolStripMenuItem
            // 
            this.生活ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.生活ToolStripMenuItem.Name = "生活ToolStripMenuItem";
            this.生活ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.生活ToolStripMenuItem.Text = "生活";
            this.生活ToolStripMenuItem.Click += new System.EventHandler(this.生活ToolStripMenuItem_Click);
            // 
            // 地方ToolStripMenuItem
            // 
            this.地方ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.地方ToolStripMenuItem.Name = "地方ToolStripMenuItem";
            this.地方ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.地方ToolStripMenuItem.Text = "地方";
            this.地方ToolStripMenuItem.Click += new System.EventHandler(this.地方ToolStripMenuItem_Click);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Font = new System.Drawing.Font("楷体", 13F);
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(56, 43);
            this.刷新ToolStripMenuItem.Text = "刷新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // 我的下载ToolStripMenuItem
            // 
            this.我的下载ToolStripMenuItem.Name = "我的下载ToolStripMenuItem";
            this.我的下载ToolStripMenuItem.Size = new System.Drawing.Size(92, 43);
            this.我的下载ToolStripMenuItem.Text = "我的下载";
            this.我的下载ToolStripMenuItem.Click += new System.EventHandler(this.我的下载ToolStripMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(-1, 74);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(748, 255);
            this.tableLayoutPanel1.TabIndex = 25;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Location = new System.Drawing.Point(-1, 361);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(748, 255);
            this.tableLayoutPanel3.TabIndex = 26;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.ForeColor = System.Drawing.Color.Red;
            this.label26.Location = new System.Drawing.Point(86, 138);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(93, 26);
            this.label26.TabIndex = 9;
            this.label26.Text = "立即开通";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label26.Visible = false;
            this.label26.Click += new System.EventHandler(this.label26_Click);
            this.label26.MouseEnter += new System.EventHandler(this.label26_MouseEnter);
            this.label26.MouseLeave += new System.EventHandler(this.label26_MouseLeave);
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("楷体", 12F);
            this.label28.Location = new System.Drawing.Point(112, 48);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(162, 19);
            this.label28.TabIndex = 7;
            this.label28.Text = "用户等级";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("楷体", 12F);
            this.label27.Location = new System.Drawing.Point(112, 77);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(158, 19);
            this.label27.TabIndex = 10;
            this.label27.Text = "积分";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("楷体", 12F);
            this.label25.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label25.Location = new System.Drawing.Point(3, 48);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(107, 72);
            this.label25.TabIndex = 8;
            this.label25.Text = "用户名";
            this.label25.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("楷体", 12F);
            this.label24.Location = new System.Drawing.Point(112, 106);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(158, 19);
            this.label24.TabIndex = 11;
            this.label24.Text = "有效期至";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label24);
            this.panel3.Controls.Add(this.label25);
            this.panel3.Controls.Add(this.label27);
            this.panel3.Controls.Add(this.label28);
            this.panel3.Controls.Add(this.label26);
            this.panel3.Location = new System.Drawing.Point(968, 52);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(54, 49);
            this.panel3.TabIndex = 105;
            this.panel3.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(0, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(749, 27);
            this.panel2.TabIndex = 106;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.panel2.MouseEnter += new System.EventHandler(this.panel2_MouseEnter);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseMove);
            this.panel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseUp);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("楷体", 14F);
            this.label12.Location = new System.Drawing.Point(685, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 27);
            this.label12.TabIndex = 0;
            this.label12.Text = "－";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("楷体", 14F);
            this.label2.Location = new System.Drawing.Point(717, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 27);
            this.label2.TabIndex = 1;
            this.label2.Text = "×";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // news
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(749, 686);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "news";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "日语视频";
            this.Load += new System.EventHandler(this.news_Load);
            this.MouseEnter += new System.EventHandler(this.news_MouseEnter);
            this.Resize += new System.EventHandler(this.news_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 全部ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 娱乐ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自然ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 科学ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 政治ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 商业ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 国际ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 体育ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 生活ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 地方ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 我的下载ToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
    }
}
