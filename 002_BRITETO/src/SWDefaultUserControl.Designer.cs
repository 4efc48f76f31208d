namespace BRITETO
{
    partial class SWDefaultUserControl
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
            this.label7 = new System.Windows.Forms.Label();
            this.txbBackSideCompensate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txbBumpSideCompensate = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.EnableBackSideChkBx = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbBackSideLengthLeftRightCoverage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txbBackSideLengthTopBtmCoverage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txbBackSideWidthCoverage = new System.Windows.Forms.TextBox();
            this.txbBackSideTolerance = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.EnableBumpSideChkBx = new System.Windows.Forms.CheckBox();
            this.label137 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.txbBumpSideWidthCoverage = new System.Windows.Forms.TextBox();
            this.txbBumpSideTolerance = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label153 = new System.Windows.Forms.Label();
            this.txbBumpSideLengthLeftRightCoverage = new System.Windows.Forms.TextBox();
            this.label154 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.txbBumpSideLengthTopBtmCoverage = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.nudSWLFilter = new System.Windows.Forms.NumericUpDown();
            this.chbSWLFilter = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.nudSWLFilter.BeginInit();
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
            this.groupBox1.Controls.Add(this.nudSWLFilter);
            this.groupBox1.Controls.Add(this.chbSWLFilter);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txbBackSideCompensate);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txbBumpSideCompensate);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.EnableBackSideChkBx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txbBackSideLengthLeftRightCoverage);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txbBackSideLengthTopBtmCoverage);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txbBackSideWidthCoverage);
            this.groupBox1.Controls.Add(this.txbBackSideTolerance);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.EnableBumpSideChkBx);
            this.groupBox1.Controls.Add(this.label137);
            this.groupBox1.Controls.Add(this.label134);
            this.groupBox1.Controls.Add(this.txbBumpSideWidthCoverage);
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
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 435);
            this.groupBox1.TabIndex = 414;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "5S General Setting";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label7.Location = new System.Drawing.Point(13, 365);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 16);
            this.label7.TabIndex = 451;
            this.label7.Text = "Tolerance (T/B)";
            // 
            // txbBackSideCompensate
            // 
            this.txbBackSideCompensate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBackSideCompensate.Location = new System.Drawing.Point(122, 384);
            this.txbBackSideCompensate.Name = "txbBackSideCompensate";
            this.txbBackSideCompensate.Size = new System.Drawing.Size(50, 22);
            this.txbBackSideCompensate.TabIndex = 465;
            this.txbBackSideCompensate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBackSideCompensate.TextChanged += new System.EventHandler(this.txbBackSideCompensate_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label10.Location = new System.Drawing.Point(118, 365);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(102, 16);
            this.label10.TabIndex = 464;
            this.label10.Text = "Tolerance (L/R)";
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // txbBumpSideCompensate
            // 
            this.txbBumpSideCompensate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBumpSideCompensate.Location = new System.Drawing.Point(121, 278);
            this.txbBumpSideCompensate.Name = "txbBumpSideCompensate";
            this.txbBumpSideCompensate.Size = new System.Drawing.Size(50, 22);
            this.txbBumpSideCompensate.TabIndex = 463;
            this.txbBumpSideCompensate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBumpSideCompensate.TextChanged += new System.EventHandler(this.txbBumpSideCompensate_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label9.Location = new System.Drawing.Point(116, 258);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(99, 16);
            this.label9.TabIndex = 462;
            this.label9.Text = "Tolerance(L/R)";
            this.label9.Click += new System.EventHandler(this.label9_Click);
            // 
            // EnableBackSideChkBx
            // 
            this.EnableBackSideChkBx.AutoSize = true;
            this.EnableBackSideChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.EnableBackSideChkBx.Location = new System.Drawing.Point(18, 302);
            this.EnableBackSideChkBx.Name = "EnableBackSideChkBx";
            this.EnableBackSideChkBx.Size = new System.Drawing.Size(135, 20);
            this.EnableBackSideChkBx.TabIndex = 461;
            this.EnableBackSideChkBx.Text = "Enable Back Side";
            this.EnableBackSideChkBx.UseVisualStyleBackColor = true;
            this.EnableBackSideChkBx.CheckedChanged += new System.EventHandler(this.EnableBackSideChkBx_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label1.Location = new System.Drawing.Point(176, 387);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 16);
            this.label1.TabIndex = 460;
            this.label1.Text = "μm";
            // 
            // txbBackSideLengthLeftRightCoverage
            // 
            this.txbBackSideLengthLeftRightCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBackSideLengthLeftRightCoverage.Location = new System.Drawing.Point(123, 384);
            this.txbBackSideLengthLeftRightCoverage.Name = "txbBackSideLengthLeftRightCoverage";
            this.txbBackSideLengthLeftRightCoverage.Size = new System.Drawing.Size(50, 22);
            this.txbBackSideLengthLeftRightCoverage.TabIndex = 459;
            this.txbBackSideLengthLeftRightCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBackSideLengthLeftRightCoverage.TextChanged += new System.EventHandler(this.txbBackSideLengthLeftRightCoverage_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label2.Location = new System.Drawing.Point(118, 365);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 16);
            this.label2.TabIndex = 458;
            this.label2.Text = "Zone Length (L/R)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label3.Location = new System.Drawing.Point(176, 344);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 16);
            this.label3.TabIndex = 457;
            this.label3.Text = "μm";
            // 
            // txbBackSideLengthTopBtmCoverage
            // 
            this.txbBackSideLengthTopBtmCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBackSideLengthTopBtmCoverage.Location = new System.Drawing.Point(122, 341);
            this.txbBackSideLengthTopBtmCoverage.Name = "txbBackSideLengthTopBtmCoverage";
            this.txbBackSideLengthTopBtmCoverage.Size = new System.Drawing.Size(50, 22);
            this.txbBackSideLengthTopBtmCoverage.TabIndex = 456;
            this.txbBackSideLengthTopBtmCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBackSideLengthTopBtmCoverage.TextChanged += new System.EventHandler(this.txbBackSideLengthTopBtmCoverage_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label4.Location = new System.Drawing.Point(65, 344);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 16);
            this.label4.TabIndex = 455;
            this.label4.Text = "μm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label5.Location = new System.Drawing.Point(118, 322);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 16);
            this.label5.TabIndex = 454;
            this.label5.Text = "Zone Length (T/B)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label6.Location = new System.Drawing.Point(12, 322);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 16);
            this.label6.TabIndex = 453;
            this.label6.Text = "Zone Depth";
            // 
            // txbBackSideWidthCoverage
            // 
            this.txbBackSideWidthCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBackSideWidthCoverage.Location = new System.Drawing.Point(13, 341);
            this.txbBackSideWidthCoverage.Name = "txbBackSideWidthCoverage";
            this.txbBackSideWidthCoverage.Size = new System.Drawing.Size(50, 22);
            this.txbBackSideWidthCoverage.TabIndex = 449;
            this.txbBackSideWidthCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBackSideWidthCoverage.TextChanged += new System.EventHandler(this.txbBackSideWidthCoverage_TextChanged);
            // 
            // txbBackSideTolerance
            // 
            this.txbBackSideTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBackSideTolerance.Location = new System.Drawing.Point(13, 383);
            this.txbBackSideTolerance.Name = "txbBackSideTolerance";
            this.txbBackSideTolerance.Size = new System.Drawing.Size(50, 22);
            this.txbBackSideTolerance.TabIndex = 450;
            this.txbBackSideTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBackSideTolerance.TextChanged += new System.EventHandler(this.txbBackSideTolerance_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label8.Location = new System.Drawing.Point(65, 386);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 16);
            this.label8.TabIndex = 452;
            this.label8.Text = "μm";
            // 
            // EnableBumpSideChkBx
            // 
            this.EnableBumpSideChkBx.AutoSize = true;
            this.EnableBumpSideChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.EnableBumpSideChkBx.Location = new System.Drawing.Point(18, 196);
            this.EnableBumpSideChkBx.Name = "EnableBumpSideChkBx";
            this.EnableBumpSideChkBx.Size = new System.Drawing.Size(139, 20);
            this.EnableBumpSideChkBx.TabIndex = 447;
            this.EnableBumpSideChkBx.Text = "Enable Bump Side";
            this.EnableBumpSideChkBx.UseVisualStyleBackColor = true;
            this.EnableBumpSideChkBx.CheckedChanged += new System.EventHandler(this.EnableBumpSideChkBx_CheckedChanged);
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label137.Location = new System.Drawing.Point(63, 236);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(26, 16);
            this.label137.TabIndex = 441;
            this.label137.Text = "μm";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label134.Location = new System.Drawing.Point(9, 215);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(78, 16);
            this.label134.TabIndex = 439;
            this.label134.Text = "Zone Depth";
            // 
            // txbBumpSideWidthCoverage
            // 
            this.txbBumpSideWidthCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBumpSideWidthCoverage.Location = new System.Drawing.Point(11, 233);
            this.txbBumpSideWidthCoverage.Name = "txbBumpSideWidthCoverage";
            this.txbBumpSideWidthCoverage.Size = new System.Drawing.Size(50, 22);
            this.txbBumpSideWidthCoverage.TabIndex = 435;
            this.txbBumpSideWidthCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBumpSideWidthCoverage.TextChanged += new System.EventHandler(this.txbBumpSideWidthCoverage_TextChanged);
            // 
            // txbBumpSideTolerance
            // 
            this.txbBumpSideTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBumpSideTolerance.Location = new System.Drawing.Point(11, 276);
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
            this.label139.Location = new System.Drawing.Point(11, 258);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(103, 16);
            this.label139.TabIndex = 437;
            this.label139.Text = "Tolerance (T/B)";
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label140.Location = new System.Drawing.Point(64, 281);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(26, 16);
            this.label140.TabIndex = 438;
            this.label140.Text = "μm";
            // 
            // label153
            // 
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label153.Location = new System.Drawing.Point(173, 281);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(26, 16);
            this.label153.TabIndex = 446;
            this.label153.Text = "μm";
            // 
            // txbBumpSideLengthLeftRightCoverage
            // 
            this.txbBumpSideLengthLeftRightCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBumpSideLengthLeftRightCoverage.Location = new System.Drawing.Point(121, 278);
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
            this.label154.Location = new System.Drawing.Point(116, 258);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(114, 16);
            this.label154.TabIndex = 444;
            this.label154.Text = "Zone Length (L/R)";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label135.Location = new System.Drawing.Point(173, 237);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(26, 16);
            this.label135.TabIndex = 443;
            this.label135.Text = "μm";
            // 
            // txbBumpSideLengthTopBtmCoverage
            // 
            this.txbBumpSideLengthTopBtmCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.txbBumpSideLengthTopBtmCoverage.Location = new System.Drawing.Point(119, 234);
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
            this.label136.Location = new System.Drawing.Point(116, 215);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(115, 16);
            this.label136.TabIndex = 440;
            this.label136.Text = "Zone Length (T/B)";
            // 
            // nudSWLFilter
            // 
            this.nudSWLFilter.Location = new System.Drawing.Point(175, 408);
            this.nudSWLFilter.Name = "nudSWLFilter";
            this.nudSWLFilter.Size = new System.Drawing.Size(46, 22);
            this.nudSWLFilter.TabIndex = 478;
            this.nudSWLFilter.ValueChanged += new System.EventHandler(this.nudSWLFilter_ValueChanged);
            // 
            // chbSWLFilter
            // 
            this.chbSWLFilter.AutoSize = true;
            this.chbSWLFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.chbSWLFilter.Location = new System.Drawing.Point(13, 409);
            this.chbSWLFilter.Name = "chbSWLFilter";
            this.chbSWLFilter.Size = new System.Drawing.Size(159, 20);
            this.chbSWLFilter.TabIndex = 477;
            this.chbSWLFilter.Text = "Enable Saw Line Filter";
            this.chbSWLFilter.UseVisualStyleBackColor = true;
            this.chbSWLFilter.CheckedChanged += new System.EventHandler(this.chbSWLFilter_CheckedChanged);
            // 
            // SWDefaultUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
            this.Controls.Add(this.groupBox1);
            this.Name = "SWDefaultUserControl";
            this.Size = new System.Drawing.Size(247, 445);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.nudSWLFilter.EndInit();
            this.ResumeLayout(false);
        }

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
        private System.Windows.Forms.CheckBox EnableBackSideChkBx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbBackSideLengthLeftRightCoverage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbBackSideLengthTopBtmCoverage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbBackSideWidthCoverage;
        private System.Windows.Forms.TextBox txbBackSideTolerance;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox EnableBumpSideChkBx;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.TextBox txbBumpSideWidthCoverage;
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
        private System.Windows.Forms.TextBox txbBackSideCompensate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbBumpSideCompensate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudSWLFilter;
        private System.Windows.Forms.CheckBox chbSWLFilter;
    }
}
