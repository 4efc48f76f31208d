namespace BRITETO.User_Interface
{
    partial class SWThicknessUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txbThicknessPartition = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.chbUnithickness4Sides = new System.Windows.Forms.CheckBox();
            this.label126 = new System.Windows.Forms.Label();
            this.lblMinThickness = new System.Windows.Forms.Label();
            this.TxtBox4SidesScore = new System.Windows.Forms.TextBox();
            this.txbThicknessDiff = new System.Windows.Forms.TextBox();
            this.lblMaxThickness = new System.Windows.Forms.Label();
            this.txbMinThickness = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.txbMaxThickness = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txbThicknessPartition);
            this.groupBox1.Controls.Add(this.label125);
            this.groupBox1.Controls.Add(this.chbUnithickness4Sides);
            this.groupBox1.Controls.Add(this.label126);
            this.groupBox1.Controls.Add(this.lblMinThickness);
            this.groupBox1.Controls.Add(this.TxtBox4SidesScore);
            this.groupBox1.Controls.Add(this.txbThicknessDiff);
            this.groupBox1.Controls.Add(this.lblMaxThickness);
            this.groupBox1.Controls.Add(this.txbMinThickness);
            this.groupBox1.Controls.Add(this.label83);
            this.groupBox1.Controls.Add(this.label78);
            this.groupBox1.Controls.Add(this.label82);
            this.groupBox1.Controls.Add(this.txbMaxThickness);
            this.groupBox1.Controls.Add(this.label80);
            this.groupBox1.Controls.Add(this.label72);
            this.groupBox1.Controls.Add(this.label77);
            this.groupBox1.Controls.Add(this.label79);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox1.Location = new System.Drawing.Point(10, 3);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(227, 183);
            this.groupBox1.TabIndex = 415;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "5S General Setting";
            // 
            // txbThicknessPartition
            // 
            this.txbThicknessPartition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbThicknessPartition.Location = new System.Drawing.Point(132, 121);
            this.txbThicknessPartition.Name = "txbThicknessPartition";
            this.txbThicknessPartition.Size = new System.Drawing.Size(60, 22);
            this.txbThicknessPartition.TabIndex = 407;
            this.txbThicknessPartition.Text = "5";
            this.txbThicknessPartition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbThicknessPartition.TextChanged += new System.EventHandler(this.txbThicknessPartition_TextChanged);
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label125.Location = new System.Drawing.Point(194, 21);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(20, 16);
            this.label125.TabIndex = 413;
            this.label125.Text = "%";
            // 
            // chbUnithickness4Sides
            // 
            this.chbUnithickness4Sides.AutoSize = true;
            this.chbUnithickness4Sides.Checked = true;
            this.chbUnithickness4Sides.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbUnithickness4Sides.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chbUnithickness4Sides.Location = new System.Drawing.Point(10, 38);
            this.chbUnithickness4Sides.Name = "chbUnithickness4Sides";
            this.chbUnithickness4Sides.Size = new System.Drawing.Size(115, 20);
            this.chbUnithickness4Sides.TabIndex = 395;
            this.chbUnithickness4Sides.Text = "Unit Thickness";
            this.chbUnithickness4Sides.UseVisualStyleBackColor = true;
            this.chbUnithickness4Sides.CheckedChanged += new System.EventHandler(this.chbUnithickness4Sides_CheckedChanged);
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label126.Location = new System.Drawing.Point(30, 21);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(92, 16);
            this.label126.TabIndex = 412;
            this.label126.Text = "4 Sides Score";
            // 
            // lblMinThickness
            // 
            this.lblMinThickness.AutoSize = true;
            this.lblMinThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblMinThickness.Location = new System.Drawing.Point(6, 79);
            this.lblMinThickness.Name = "lblMinThickness";
            this.lblMinThickness.Size = new System.Drawing.Size(29, 16);
            this.lblMinThickness.TabIndex = 396;
            this.lblMinThickness.Text = "Min";
            // 
            // TxtBox4SidesScore
            // 
            this.TxtBox4SidesScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.TxtBox4SidesScore.Location = new System.Drawing.Point(132, 18);
            this.TxtBox4SidesScore.Name = "TxtBox4SidesScore";
            this.TxtBox4SidesScore.Size = new System.Drawing.Size(60, 22);
            this.TxtBox4SidesScore.TabIndex = 411;
            this.TxtBox4SidesScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TxtBox4SidesScore.TextChanged += new System.EventHandler(this.TxtBox4SidesScore_TextChanged);
            // 
            // txbThicknessDiff
            // 
            this.txbThicknessDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbThicknessDiff.Location = new System.Drawing.Point(132, 147);
            this.txbThicknessDiff.Name = "txbThicknessDiff";
            this.txbThicknessDiff.Size = new System.Drawing.Size(60, 22);
            this.txbThicknessDiff.TabIndex = 400;
            this.txbThicknessDiff.Text = "100";
            this.txbThicknessDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbThicknessDiff.TextChanged += new System.EventHandler(this.txbThicknessDiff_TextChanged);
            // 
            // lblMaxThickness
            // 
            this.lblMaxThickness.AutoSize = true;
            this.lblMaxThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblMaxThickness.Location = new System.Drawing.Point(110, 79);
            this.lblMaxThickness.Name = "lblMaxThickness";
            this.lblMaxThickness.Size = new System.Drawing.Size(33, 16);
            this.lblMaxThickness.TabIndex = 397;
            this.lblMaxThickness.Text = "Max";
            // 
            // txbMinThickness
            // 
            this.txbMinThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbMinThickness.Location = new System.Drawing.Point(35, 76);
            this.txbMinThickness.Name = "txbMinThickness";
            this.txbMinThickness.Size = new System.Drawing.Size(43, 22);
            this.txbMinThickness.TabIndex = 398;
            this.txbMinThickness.Text = "200";
            this.txbMinThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbMinThickness.TextChanged += new System.EventHandler(this.txbMinThickness_TextChanged);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.Location = new System.Drawing.Point(29, 101);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(162, 16);
            this.label83.TabIndex = 406;
            this.label83.Text = "Partition Thickness Check";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label78.Location = new System.Drawing.Point(194, 150);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(26, 16);
            this.label78.TabIndex = 402;
            this.label78.Text = "μm";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(30, 56);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(157, 16);
            this.label82.TabIndex = 403;
            this.label82.Text = "Overall Thickness Check";
            // 
            // txbMaxThickness
            // 
            this.txbMaxThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbMaxThickness.Location = new System.Drawing.Point(142, 76);
            this.txbMaxThickness.Name = "txbMaxThickness";
            this.txbMaxThickness.Size = new System.Drawing.Size(45, 22);
            this.txbMaxThickness.TabIndex = 399;
            this.txbMaxThickness.Text = "400";
            this.txbMaxThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbMaxThickness.TextChanged += new System.EventHandler(this.txbMaxThickness_TextChanged);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label80.Location = new System.Drawing.Point(29, 124);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(94, 16);
            this.label80.TabIndex = 408;
            this.label80.Text = "No. of Partition";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label72.Location = new System.Drawing.Point(29, 150);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(92, 16);
            this.label72.TabIndex = 401;
            this.label72.Text = "Thickness Diff";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label77.Location = new System.Drawing.Point(79, 79);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(26, 16);
            this.label77.TabIndex = 404;
            this.label77.Text = "μm";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label79.Location = new System.Drawing.Point(189, 79);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(26, 16);
            this.label79.TabIndex = 405;
            this.label79.Text = "μm";
            // 
            // SWThicknessUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.groupBox1);
            this.Name = "SWThicknessUserControl";
            this.Size = new System.Drawing.Size(247, 445);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txbThicknessPartition;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.CheckBox chbUnithickness4Sides;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label lblMinThickness;
        private System.Windows.Forms.TextBox TxtBox4SidesScore;
        private System.Windows.Forms.TextBox txbThicknessDiff;
        private System.Windows.Forms.Label lblMaxThickness;
        private System.Windows.Forms.TextBox txbMinThickness;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.TextBox txbMaxThickness;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label79;
    }
}
