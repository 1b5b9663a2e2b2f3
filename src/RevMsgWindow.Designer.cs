namespace PublicExpense
{
    partial class RevMsgWindow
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
            this.pnlCheck = new System.Windows.Forms.Panel();
            this.chkMes = new System.Windows.Forms.CheckBox();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.pnlBt4 = new System.Windows.Forms.TableLayoutPanel();
            this.bt4_1 = new System.Windows.Forms.Button();
            this.bt4_4 = new System.Windows.Forms.Button();
            this.bt4_2 = new System.Windows.Forms.Button();
            this.bt4_3 = new System.Windows.Forms.Button();
            this.pnlBt1 = new System.Windows.Forms.Panel();
            this.bt1_1 = new System.Windows.Forms.Button();
            this.pnlBt2 = new System.Windows.Forms.TableLayoutPanel();
            this.bt2_1 = new System.Windows.Forms.Button();
            this.bt2_2 = new System.Windows.Forms.Button();
            this.pnlBt3 = new System.Windows.Forms.TableLayoutPanel();
            this.bt3_1 = new System.Windows.Forms.Button();
            this.bt3_2 = new System.Windows.Forms.Button();
            this.bt3_3 = new System.Windows.Forms.Button();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.lbMes = new System.Windows.Forms.Label();
            this.pnlIcon = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlCheck.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.pnlBt4.SuspendLayout();
            this.pnlBt1.SuspendLayout();
            this.pnlBt2.SuspendLayout();
            this.pnlBt3.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.pnlIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCheck
            // 
            this.pnlCheck.Controls.Add(this.chkMes);
            this.pnlCheck.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlCheck.Location = new System.Drawing.Point(0, 101);
            this.pnlCheck.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlCheck.Name = "pnlCheck";
            this.pnlCheck.Size = new System.Drawing.Size(215, 38);
            this.pnlCheck.TabIndex = 1;
            this.pnlCheck.Visible = false;
            // 
            // chkMes
            // 
            this.chkMes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.chkMes.AutoSize = true;
            this.chkMes.Location = new System.Drawing.Point(7, 9);
            this.chkMes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkMes.Name = "chkMes";
            this.chkMes.Size = new System.Drawing.Size(175, 19);
            this.chkMes.TabIndex = 11;
            this.chkMes.Text = "次回からメッセージを表示しない";
            this.chkMes.UseVisualStyleBackColor = true;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.pnlBt4);
            this.pnlButton.Controls.Add(this.pnlBt1);
            this.pnlButton.Controls.Add(this.pnlBt2);
            this.pnlButton.Controls.Add(this.pnlBt3);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 51);
            this.pnlButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(215, 50);
            this.pnlButton.TabIndex = 0;
            // 
            // pnlBt4
            // 
            this.pnlBt4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlBt4.ColumnCount = 4;
            this.pnlBt4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlBt4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlBt4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlBt4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.pnlBt4.Controls.Add(this.bt4_1, 0, 0);
            this.pnlBt4.Controls.Add(this.bt4_4, 3, 0);
            this.pnlBt4.Controls.Add(this.bt4_2, 1, 0);
            this.pnlBt4.Controls.Add(this.bt4_3, 2, 0);
            this.pnlBt4.Location = new System.Drawing.Point(-85, 4);
            this.pnlBt4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBt4.Name = "pnlBt4";
            this.pnlBt4.RowCount = 1;
            this.pnlBt4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBt4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.pnlBt4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.pnlBt4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.pnlBt4.Size = new System.Drawing.Size(385, 38);
            this.pnlBt4.TabIndex = 0;
            this.pnlBt4.Visible = false;
            // 
            // bt4_1
            // 
            this.bt4_1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt4_1.Location = new System.Drawing.Point(4, 0);
            this.bt4_1.Margin = new System.Windows.Forms.Padding(0);
            this.bt4_1.Name = "bt4_1";
            this.bt4_1.Size = new System.Drawing.Size(87, 29);
            this.bt4_1.TabIndex = 0;
            this.bt4_1.Text = "bt4_1";
            this.bt4_1.UseVisualStyleBackColor = true;
            this.bt4_1.Click += new System.EventHandler(this.bt4_1_Click);
            // 
            // bt4_4
            // 
            this.bt4_4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt4_4.Location = new System.Drawing.Point(293, 0);
            this.bt4_4.Margin = new System.Windows.Forms.Padding(0);
            this.bt4_4.Name = "bt4_4";
            this.bt4_4.Size = new System.Drawing.Size(87, 29);
            this.bt4_4.TabIndex = 3;
            this.bt4_4.Text = "bt4_4";
            this.bt4_4.UseVisualStyleBackColor = true;
            this.bt4_4.Click += new System.EventHandler(this.bt4_4_Click);
            // 
            // bt4_2
            // 
            this.bt4_2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt4_2.Location = new System.Drawing.Point(100, 0);
            this.bt4_2.Margin = new System.Windows.Forms.Padding(0);
            this.bt4_2.Name = "bt4_2";
            this.bt4_2.Size = new System.Drawing.Size(87, 29);
            this.bt4_2.TabIndex = 1;
            this.bt4_2.Text = "bt4_2";
            this.bt4_2.UseVisualStyleBackColor = true;
            this.bt4_2.Click += new System.EventHandler(this.bt4_2_Click);
            // 
            // bt4_3
            // 
            this.bt4_3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt4_3.Location = new System.Drawing.Point(196, 0);
            this.bt4_3.Margin = new System.Windows.Forms.Padding(0);
            this.bt4_3.Name = "bt4_3";
            this.bt4_3.Size = new System.Drawing.Size(87, 29);
            this.bt4_3.TabIndex = 2;
            this.bt4_3.Text = "bt4_3";
            this.bt4_3.UseVisualStyleBackColor = true;
            this.bt4_3.Click += new System.EventHandler(this.bt4_3_Click);
            // 
            // pnlBt1
            // 
            this.pnlBt1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlBt1.Controls.Add(this.bt1_1);
            this.pnlBt1.Location = new System.Drawing.Point(49, 4);
            this.pnlBt1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBt1.Name = "pnlBt1";
            this.pnlBt1.Size = new System.Drawing.Size(117, 38);
            this.pnlBt1.TabIndex = 3;
            this.pnlBt1.Visible = false;
            // 
            // bt1_1
            // 
            this.bt1_1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bt1_1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt1_1.Location = new System.Drawing.Point(15, 2);
            this.bt1_1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bt1_1.Name = "bt1_1";
            this.bt1_1.Size = new System.Drawing.Size(87, 29);
            this.bt1_1.TabIndex = 0;
            this.bt1_1.Text = "OK";
            this.bt1_1.UseVisualStyleBackColor = true;
            this.bt1_1.Click += new System.EventHandler(this.bt1_1_Click);
            // 
            // pnlBt2
            // 
            this.pnlBt2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlBt2.ColumnCount = 2;
            this.pnlBt2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlBt2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.pnlBt2.Controls.Add(this.bt2_1, 0, 0);
            this.pnlBt2.Controls.Add(this.bt2_2, 1, 0);
            this.pnlBt2.Location = new System.Drawing.Point(8, 4);
            this.pnlBt2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBt2.Name = "pnlBt2";
            this.pnlBt2.RowCount = 1;
            this.pnlBt2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBt2.Size = new System.Drawing.Size(198, 38);
            this.pnlBt2.TabIndex = 2;
            this.pnlBt2.Visible = false;
            // 
            // bt2_1
            // 
            this.bt2_1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt2_1.Location = new System.Drawing.Point(6, 2);
            this.bt2_1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.bt2_1.Name = "bt2_1";
            this.bt2_1.Size = new System.Drawing.Size(87, 29);
            this.bt2_1.TabIndex = 0;
            this.bt2_1.Text = "bt2_1";
            this.bt2_1.UseVisualStyleBackColor = true;
            this.bt2_1.Click += new System.EventHandler(this.bt2_1_Click);
            // 
            // bt2_2
            // 
            this.bt2_2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt2_2.Location = new System.Drawing.Point(105, 2);
            this.bt2_2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.bt2_2.Name = "bt2_2";
            this.bt2_2.Size = new System.Drawing.Size(87, 29);
            this.bt2_2.TabIndex = 1;
            this.bt2_2.Text = "bt2_2";
            this.bt2_2.UseVisualStyleBackColor = true;
            this.bt2_2.Click += new System.EventHandler(this.bt2_2_Click);
            // 
            // pnlBt3
            // 
            this.pnlBt3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlBt3.ColumnCount = 3;
            this.pnlBt3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.pnlBt3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.pnlBt3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.pnlBt3.Controls.Add(this.bt3_1, 0, 0);
            this.pnlBt3.Controls.Add(this.bt3_2, 1, 0);
            this.pnlBt3.Controls.Add(this.bt3_3, 2, 0);
            this.pnlBt3.Location = new System.Drawing.Point(-38, 4);
            this.pnlBt3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBt3.Name = "pnlBt3";
            this.pnlBt3.RowCount = 1;
            this.pnlBt3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlBt3.Size = new System.Drawing.Size(292, 38);
            this.pnlBt3.TabIndex = 1;
            this.pnlBt3.Visible = false;
            // 
            // bt3_1
            // 
            this.bt3_1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt3_1.Location = new System.Drawing.Point(5, 0);
            this.bt3_1.Margin = new System.Windows.Forms.Padding(0);
            this.bt3_1.Name = "bt3_1";
            this.bt3_1.Size = new System.Drawing.Size(87, 29);
            this.bt3_1.TabIndex = 0;
            this.bt3_1.Text = "bt3_1";
            this.bt3_1.UseVisualStyleBackColor = true;
            this.bt3_1.Click += new System.EventHandler(this.bt3_1_Click);
            // 
            // bt3_2
            // 
            this.bt3_2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt3_2.Location = new System.Drawing.Point(102, 0);
            this.bt3_2.Margin = new System.Windows.Forms.Padding(0);
            this.bt3_2.Name = "bt3_2";
            this.bt3_2.Size = new System.Drawing.Size(87, 29);
            this.bt3_2.TabIndex = 1;
            this.bt3_2.Text = "bt3_2";
            this.bt3_2.UseVisualStyleBackColor = true;
            this.bt3_2.Click += new System.EventHandler(this.bt3_2_Click);
            // 
            // bt3_3
            // 
            this.bt3_3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bt3_3.Location = new System.Drawing.Point(199, 0);
            this.bt3_3.Margin = new System.Windows.Forms.Padding(0);
            this.bt3_3.Name = "bt3_3";
            this.bt3_3.Size = new System.Drawing.Size(87, 29);
            this.bt3_3.TabIndex = 2;
            this.bt3_3.Text = "bt3_3";
            this.bt3_3.UseVisualStyleBackColor = true;
            this.bt3_3.Click += new System.EventHandler(this.bt3_3_Click);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlMessage);
            this.pnlBody.Controls.Add(this.pnlIcon);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(215, 51);
            this.pnlBody.TabIndex = 1;
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.lbMes);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMessage.Location = new System.Drawing.Point(93, 0);
            this.pnlMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(122, 51);
            this.pnlMessage.TabIndex = 1;
            // 
            // lbMes
            // 
            this.lbMes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbMes.AutoSize = true;
            this.lbMes.Location = new System.Drawing.Point(63, 18);
            this.lbMes.Name = "lbMes";
            this.lbMes.Size = new System.Drawing.Size(0, 15);
            this.lbMes.TabIndex = 0;
            this.lbMes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlIcon
            // 
            this.pnlIcon.Controls.Add(this.pictureBox1);
            this.pnlIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlIcon.Location = new System.Drawing.Point(0, 0);
            this.pnlIcon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlIcon.Name = "pnlIcon";
            this.pnlIcon.Size = new System.Drawing.Size(93, 51);
            this.pnlIcon.TabIndex = 0;
            this.pnlIcon.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Location = new System.Drawing.Point(23, 1);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(47, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // RevMsgWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(215, 139);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pnlCheck);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(231, 140);
            this.Name = "RevMsgWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.RevMsgWindow_Activated);
            this.pnlCheck.ResumeLayout(false);
            this.pnlCheck.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlBt4.ResumeLayout(false);
            this.pnlBt1.ResumeLayout(false);
            this.pnlBt2.ResumeLayout(false);
            this.pnlBt3.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            this.pnlIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlCheck;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Panel pnlMessage;
        private System.Windows.Forms.Panel pnlIcon;
        private System.Windows.Forms.Label lbMes;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkMes;
        private System.Windows.Forms.TableLayoutPanel pnlBt4;
        private System.Windows.Forms.TableLayoutPanel pnlBt3;
        private System.Windows.Forms.TableLayoutPanel pnlBt2;
        private System.Windows.Forms.Panel pnlBt1;
        private System.Windows.Forms.Button bt1_1;
        private System.Windows.Forms.Button bt2_1;
        private System.Windows.Forms.Button bt2_2;
        private System.Windows.Forms.Button bt3_1;
        private System.Windows.Forms.Button bt3_2;
        private System.Windows.Forms.Button bt3_3;
        private System.Windows.Forms.Button bt4_1;
        private System.Windows.Forms.Button bt4_2;
        private System.Windows.Forms.Button bt4_3;
        private System.Windows.Forms.Button bt4_4;
    }
}
