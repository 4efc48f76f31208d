using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace BRITETO.User_Interface
{
    partial class SWAutoDefaultUserControl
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
            // The components container is disposed only on an explicit Dispose call, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The two child panels created in the constructor are not part of Controls, so this
            // call never disposes them.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label125 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.TxtBox4SidesScore = new System.Windows.Forms.TextBox();
            this.SideWallChipChkBox = new System.Windows.Forms.CheckBox();
            this.SWChipColorCB = new System.Windows.Forms.ComboBox();
            this.label83 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.txbThicknessPartition = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.txbMaxThickness = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.txbMinThickness = new System.Windows.Forms.TextBox();
            this.lblMaxThickness = new System.Windows.Forms.Label();
            this.txbThicknessDiff = new System.Windows.Forms.TextBox();
            this.lblMinThickness = new System.Windows.Forms.Label();
            this.chbUnithickness4Sides = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txbBackSideTolerance = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txbBumpSideTolerance = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label153 = new System.Windows.Forms.Label();
            this.txbBumpSideLengthLeftRightCoverage = new System.Windows.Forms.TextBox();
            this.label154 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.txbBumpSideLengthTopBtmCoverage = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            // SideWallChipChkBox
            // 
            this.SideWallChipChkBox.AutoSize = true;
            this.SideWallChipChkBox.Checked = true;
            this.SideWallChipChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SideWallChipChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.SideWallChipChkBox.Location = new System.Drawing.Point(10, 176);
            this.SideWallChipChkBox.Name = "SideWallChipChkBox";
            this.SideWallChipChkBox.Size = new System.Drawing.Size(115, 20);
            this.SideWallChipChkBox.TabIndex = 409;
            this.SideWallChipChkBox.Text = "Side Wall Chip";
            this.SideWallChipChkBox.UseVisualStyleBackColor = true;
            this.SideWallChipChkBox.CheckedChanged += new System.EventHandler(this.SideWallChipChkBox_CheckedChanged);
            // 
            // SWChipColorCB
            // 
            this.SWChipColorCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SWChipColorCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.SWChipColorCB.FormattingEnabled = true;
            this.SWChipColorCB.Items.AddRange(new object[] {
            "Black",
            "White"});
            this.SWChipColorCB.Location = new System.Drawing.Point(132, 172);
            this.SWChipColorCB.Name = "SWChipColorCB";
            this.SWChipColorCB.Size = new System.Drawing.Size(58, 24);
            this.SWChipColorCB.TabIndex = 410;
            this.SWChipColorCB.SelectedIndexChanged += new System.EventHandler(this.SWChipColorCB_SelectedIndexChanged);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline);
            this.label83.Location = new System.Drawing.Point(29, 101);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(162, 16);
            this.label83.TabIndex = 406;
            this.label83.Text = "Partition Thickness Check";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline);
            this.label82.Location = new System.Drawing.Point(30, 56);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(157, 16);
            this.label82.TabIndex = 403;
            this.label82.Text = "Overall Thickness Check";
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txbBackSideTolerance);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txbBumpSideTolerance);
            this.groupBox1.Controls.Add(this.label139);
            this.groupBox1.Controls.Add(this.label140);
            this.groupBox1.Controls.Add(this.label153);
            this.groupBox1.Controls.Add(this.txbBumpSideLengthLeftRightCoverage);
            this.groupBox1.Controls.Add(this.label154);
            this.groupBox1.Controls.Add(this.label135);
            this.groupBox1.Controls.Add(this.txbBumpSideLengthTopBtmCoverage);
            this.groupBox1.Controls.Add(this.label136);
            this.groupBox1.Controls.Add(this.txbThicknessPartition);
            this.groupBox1.Controls.Add(this.label125);
            this.groupBox1.Controls.Add(this.chbUnithickness4Sides);
            this.groupBox1.Controls.Add(this.label126);
            this.groupBox1.Controls.Add(this.lblMinThickness);
            this.groupBox1.Controls.Add(this.TxtBox4SidesScore);
            this.groupBox1.Controls.Add(this.txbThicknessDiff);
            this.groupBox1.Controls.Add(this.SideWallChipChkBox);
            this.groupBox1.Controls.Add(this.lblMaxThickness);
            this.groupBox1.Controls.Add(this.SWChipColorCB);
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
            this.groupBox1.Location = new System.Drawing.Point(15, 3);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(222, 435);
            this.groupBox1.TabIndex = 414;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "5S General Setting";
            // 
            // txbBackSideTolerance
            // 
            this.txbBackSideTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBackSideTolerance.Location = new System.Drawing.Point(131, 295);
            this.txbBackSideTolerance.Name = "txbBackSideTolerance";
            this.txbBackSideTolerance.Size = new System.Drawing.Size(50, 22);
            this.txbBackSideTolerance.TabIndex = 450;
            this.txbBackSideTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBackSideTolerance.TextChanged += new System.EventHandler(this.txbBackSideTolerance_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label7.Location = new System.Drawing.Point(11, 296);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 16);
            this.label7.TabIndex = 451;
            this.label7.Text = "Back Side Tol";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label8.Location = new System.Drawing.Point(187, 298);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 16);
            this.label8.TabIndex = 452;
            this.label8.Text = "μm";
            // 
            // txbBumpSideTolerance
            // 
            this.txbBumpSideTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBumpSideTolerance.Location = new System.Drawing.Point(131, 267);
            this.txbBumpSideTolerance.Name = "txbBumpSideTolerance";
            this.txbBumpSideTolerance.Size = new System.Drawing.Size(50, 22);
            this.txbBumpSideTolerance.TabIndex = 436;
            this.txbBumpSideTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBumpSideTolerance.TextChanged += new System.EventHandler(this.txbBumpSideTolerance_TextChanged);
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label139.Location = new System.Drawing.Point(11, 270);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(97, 16);
            this.label139.TabIndex = 437;
            this.label139.Text = "Bump Side Tol";
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label140.Location = new System.Drawing.Point(188, 270);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(26, 16);
            this.label140.TabIndex = 438;
            this.label140.Text = "μm";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label153.Location = new System.Drawing.Point(187, 238);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(26, 16);
            this.label153.TabIndex = 446;
            this.label153.Text = "μm";
            // 
            // txbBumpSideLengthLeftRightCoverage
            // 
            this.txbBumpSideLengthLeftRightCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBumpSideLengthLeftRightCoverage.Location = new System.Drawing.Point(131, 238);
            this.txbBumpSideLengthLeftRightCoverage.Name = "txbBumpSideLengthLeftRightCoverage";
            this.txbBumpSideLengthLeftRightCoverage.Size = new System.Drawing.Size(50, 22);
            this.txbBumpSideLengthLeftRightCoverage.TabIndex = 445;
            this.txbBumpSideLengthLeftRightCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBumpSideLengthLeftRightCoverage.TextChanged += new System.EventHandler(this.txbBumpSideLengthLeftRightCoverage_TextChanged);
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label154.Location = new System.Drawing.Point(11, 238);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(114, 16);
            this.label154.TabIndex = 444;
            this.label154.Text = "Zone Length (L/R)";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label135.Location = new System.Drawing.Point(187, 210);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(26, 16);
            this.label135.TabIndex = 443;
            this.label135.Text = "μm";
            // 
            // txbBumpSideLengthTopBtmCoverage
            // 
            this.txbBumpSideLengthTopBtmCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBumpSideLengthTopBtmCoverage.Location = new System.Drawing.Point(131, 207);
            this.txbBumpSideLengthTopBtmCoverage.Name = "txbBumpSideLengthTopBtmCoverage";
            this.txbBumpSideLengthTopBtmCoverage.Size = new System.Drawing.Size(50, 22);
            this.txbBumpSideLengthTopBtmCoverage.TabIndex = 442;
            this.txbBumpSideLengthTopBtmCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBumpSideLengthTopBtmCoverage.TextChanged += new System.EventHandler(this.txbBumpSideLengthTopBtmCoverage_TextChanged);
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label136.Location = new System.Drawing.Point(10, 210);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(115, 16);
            this.label136.TabIndex = 440;
            this.label136.Text = "Zone Length (T/B)";
            // 
            // SWAutoDefaultUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.groupBox1);
            this.Name = "SWAutoDefaultUserControl";
            this.Size = new System.Drawing.Size(247, 445);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Private Variable
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.TextBox TxtBox4SidesScore;
        private System.Windows.Forms.CheckBox SideWallChipChkBox;
        private System.Windows.Forms.ComboBox SWChipColorCB;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox txbThicknessPartition;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox txbMaxThickness;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox txbMinThickness;
        private System.Windows.Forms.Label lblMaxThickness;
        private System.Windows.Forms.TextBox txbThicknessDiff;
        private System.Windows.Forms.Label lblMinThickness;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txbBackSideTolerance;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txbBumpSideTolerance;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.TextBox txbBumpSideLengthLeftRightCoverage;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.TextBox txbBumpSideLengthTopBtmCoverage;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.CheckBox chbUnithickness4Sides;
        #endregion
    }
}
