namespace CyneVia.UI.MainSet
{
    partial class frmFilmQuality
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.plK400 = new System.Windows.Forms.Panel();
            this.lblK400 = new System.Windows.Forms.Label();
            this.pbK400 = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.plK800 = new System.Windows.Forms.Panel();
            this.lblK800 = new System.Windows.Forms.Label();
            this.pbK800 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.plK1200 = new System.Windows.Forms.Panel();
            this.lblK1200 = new System.Windows.Forms.Label();
            this.pbK1200 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.plAutoMatic = new System.Windows.Forms.Panel();
            this.lblAutoMatic = new System.Windows.Forms.Label();
            this.pbAutoMatic = new System.Windows.Forms.PictureBox();
            this.plM2 = new System.Windows.Forms.Panel();
            this.lblM2 = new System.Windows.Forms.Label();
            this.pbM2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.plK400.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbK400)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.plK800.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbK800)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.plK1200.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbK1200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.plAutoMatic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAutoMatic)).BeginInit();
            this.plM2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // plK400
            // 
            this.plK400.BackColor = System.Drawing.Color.Transparent;
            this.plK400.Controls.Add(this.lblK400);
            this.plK400.Controls.Add(this.pbK400);
            this.plK400.Dock = System.Windows.Forms.DockStyle.Top;
            this.plK400.Location = new System.Drawing.Point(0, 0);
            this.plK400.Name = "plK400";
            this.plK400.Size = new System.Drawing.Size(130, 36);
            this.plK400.TabIndex = 0;
            // 
            // lblK400
            // 
            this.lblK400.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblK400.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblK400.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblK400.ForeColor = System.Drawing.Color.DimGray;
            this.lblK400.Location = new System.Drawing.Point(20, 0);
            this.lblK400.Name = "lblK400";
            this.lblK400.Size = new System.Drawing.Size(110, 36);
            this.lblK400.TabIndex = 1;
            this.lblK400.Text = "流畅";
            this.lblK400.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblK400.Click += new System.EventHandler(this.Label_Click);
            this.lblK400.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblK400.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // pbK400
            // 
            this.pbK400.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbK400.Image = global::CyneVia.UI.Properties.Resources.码率钩钩;
            this.pbK400.Location = new System.Drawing.Point(0, 0);
            this.pbK400.Name = "pbK400";
            this.pbK400.Size = new System.Drawing.Size(20, 36);
            this.pbK400.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbK400.TabIndex = 0;
            this.pbK400.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox5.Location = new System.Drawing.Point(0, 36);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(130, 1);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 2;
            this.pictureBox5.TabStop = false;
            // 
            // plK800
            // 
            this.plK800.BackColor = System.Drawing.Color.Transparent;
            this.plK800.Controls.Add(this.lblK800);
            this.plK800.Controls.Add(this.pbK800);
            this.plK800.Dock = System.Windows.Forms.DockStyle.Top;
            this.plK800.Location = new System.Drawing.Point(0, 37);
            this.plK800.Name = "plK800";
            this.plK800.Size = new System.Drawing.Size(130, 36);
            this.plK800.TabIndex = 4;
            // 
            // lblK800
            // 
            this.lblK800.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblK800.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblK800.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblK800.ForeColor = System.Drawing.Color.DimGray;
            this.lblK800.Location = new System.Drawing.Point(20, 0);
            this.lblK800.Name = "lblK800";
            this.lblK800.Size = new System.Drawing.Size(110, 36);
            this.lblK800.TabIndex = 2;
            this.lblK800.Text = "标清";
            this.lblK800.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblK800.Click += new System.EventHandler(this.Label_Click);
            this.lblK800.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblK800.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // pbK800
            // 
            this.pbK800.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbK800.Image = global::CyneVia.UI.Properties.Resources.码率钩钩;
            this.pbK800.Location = new System.Drawing.Point(0, 0);
            this.pbK800.Name = "pbK800";
            this.pbK800.Size = new System.Drawing.Size(20, 36);
            this.pbK800.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbK800.TabIndex = 1;
            this.pbK800.TabStop = false;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox6.Location = new System.Drawing.Point(0, 73);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(130, 1);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox6.TabIndex = 7;
            this.pictureBox6.TabStop = false;
            // 
            // plK1200
            // 
            this.plK1200.BackColor = System.Drawing.Color.Transparent;
            this.plK1200.Controls.Add(this.lblK1200);
            this.plK1200.Controls.Add(this.pbK1200);
            this.plK1200.Dock = System.Windows.Forms.DockStyle.Top;
            this.plK1200.Location = new System.Drawing.Point(0, 74);
            this.plK1200.Name = "plK1200";
            this.plK1200.Size = new System.Drawing.Size(130, 36);
            this.plK1200.TabIndex = 8;
            // 
            // lblK1200
            // 
            this.lblK1200.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblK1200.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblK1200.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblK1200.ForeColor = System.Drawing.Color.DimGray;
            this.lblK1200.Location = new System.Drawing.Point(20, 0);
            this.lblK1200.Name = "lblK1200";
            this.lblK1200.Size = new System.Drawing.Size(110, 36);
            this.lblK1200.TabIndex = 2;
            this.lblK1200.Text = "高清";
            this.lblK1200.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblK1200.Click += new System.EventHandler(this.Label_Click);
            this.lblK1200.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblK1200.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // pbK1200
            // 
            this.pbK1200.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbK1200.Image = global::CyneVia.UI.Properties.Resources.码率钩钩;
            this.pbK1200.Location = new System.Drawing.Point(0, 0);
            this.pbK1200.Name = "pbK1200";
            this.pbK1200.Size = new System.Drawing.Size(20, 36);
            this.pbK1200.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbK1200.TabIndex = 1;
            this.pbK1200.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox7.Location = new System.Drawing.Point(0, 110);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(130, 1);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox7.TabIndex = 10;
            this.pictureBox7.TabStop = false;
            // 
            // plAutoMatic
            // 
            this.plAutoMatic.BackColor = System.Drawing.Color.Transparent;
            this.plAutoMatic.Controls.Add(this.lblAutoMatic);
            this.plAutoMatic.Controls.Add(this.pbAutoMatic);
            this.plAutoMatic.Dock = System.Windows.Forms.DockStyle.Top;
            this.plAutoMatic.Location = new System.Drawing.Point(0, 148);
            this.plAutoMatic.Name = "plAutoMatic";
            this.plAutoMatic.Size = new System.Drawing.Size(130, 36);
            this.plAutoMatic.TabIndex = 11;
            // 
            // lblAutoMatic
            // 
            this.lblAutoMatic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAutoMatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAutoMatic.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAutoMatic.ForeColor = System.Drawing.Color.DimGray;
            this.lblAutoMatic.Location = new System.Drawing.Point(20, 0);
            this.lblAutoMatic.Name = "lblAutoMatic";
            this.lblAutoMatic.Size = new System.Drawing.Size(110, 36);
            this.lblAutoMatic.TabIndex = 4;
            this.lblAutoMatic.Text = "自适应";
            this.lblAutoMatic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoMatic.Click += new System.EventHandler(this.Label_Click);
            this.lblAutoMatic.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblAutoMatic.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // pbAutoMatic
            // 
            this.pbAutoMatic.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbAutoMatic.Image = global::CyneVia.UI.Properties.Resources.码率钩钩;
            this.pbAutoMatic.Location = new System.Drawing.Point(0, 0);
            this.pbAutoMatic.Name = "pbAutoMatic";
            this.pbAutoMatic.Size = new System.Drawing.Size(20, 36);
            this.pbAutoMatic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbAutoMatic.TabIndex = 1;
            this.pbAutoMatic.TabStop = false;
            // 
            // plM2
            // 
            this.plM2.BackColor = System.Drawing.Color.Transparent;
            this.plM2.Controls.Add(this.lblM2);
            this.plM2.Controls.Add(this.pbM2);
            this.plM2.Dock = System.Windows.Forms.DockStyle.Top;
            this.plM2.Location = new System.Drawing.Point(0, 111);
            this.plM2.Name = "plM2";
            this.plM2.Size = new System.Drawing.Size(130, 36);
            this.plM2.TabIndex = 12;
            // 
            // lblM2
            // 
            this.lblM2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblM2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblM2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblM2.ForeColor = System.Drawing.Color.DimGray;
            this.lblM2.Location = new System.Drawing.Point(20, 0);
            this.lblM2.Name = "lblM2";
            this.lblM2.Size = new System.Drawing.Size(110, 36);
            this.lblM2.TabIndex = 4;
            this.lblM2.Text = "超清";
            this.lblM2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblM2.Click += new System.EventHandler(this.Label_Click);
            this.lblM2.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
            this.lblM2.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
            // 
            // pbM2
            // 
            this.pbM2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbM2.Image = global::CyneVia.UI.Properties.Resources.码率钩钩;
            this.pbM2.Location = new System.Drawing.Point(0, 0);
            this.pbM2.Name = "pbM2";
            this.pbM2.Size = new System.Drawing.Size(20, 36);
            this.pbM2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbM2.TabIndex = 1;
            this.pbM2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0, 181);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.DimGray;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Location = new System.Drawing.Point(0, 147);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(130, 1);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            // 
            // frmFilmQuality
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.BackgroundImage = global::CyneVia.UI.Properties.Resources.码率背景框;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(130, 181);
            this.Controls.Add(this.plAutoMatic);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.plM2);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.plK1200);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.plK800);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.plK400);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmFilmQuality";
            this.Opacity = 0.79D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmFilmQuality";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.ButtonShadow;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFilmQuality_FormClosed);
            this.Load += new System.EventHandler(this.frmFilmQuality_Load);
            this.plK400.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbK400)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.plK800.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbK800)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.plK1200.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbK1200)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.plAutoMatic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAutoMatic)).EndInit();
            this.plM2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plK400;
        private System.Windows.Forms.PictureBox pbK400;
        private System.Windows.Forms.Label lblK400;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Panel plK800;
        private System.Windows.Forms.Label lblK800;
        private System.Windows.Forms.PictureBox pbK800;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Panel plK1200;
        private System.Windows.Forms.Label lblK1200;
        private System.Windows.Forms.PictureBox pbK1200;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Panel plAutoMatic;
        private System.Windows.Forms.Label lblAutoMatic;
        private System.Windows.Forms.PictureBox pbAutoMatic;
        private System.Windows.Forms.Panel plM2;
        private System.Windows.Forms.Label lblM2;
        private System.Windows.Forms.PictureBox pbM2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
