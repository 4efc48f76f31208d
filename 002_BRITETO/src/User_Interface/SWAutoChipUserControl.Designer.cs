namespace BRITETO.User_Interface
{
    partial class SWAutoChipUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SWChipSetting = new System.Windows.Forms.GroupBox();
            this.SWAreaChkBx = new System.Windows.Forms.CheckBox();
            this.label188 = new System.Windows.Forms.Label();
            this.SWAreaTextBx = new System.Windows.Forms.TextBox();
            this.SWAndCondition = new SRMControl.SRMButton();
            this.SWLengthTextBx = new System.Windows.Forms.TextBox();
            this.SWAccLengthTextBx = new System.Windows.Forms.TextBox();
            this.label189 = new System.Windows.Forms.Label();
            this.label190 = new System.Windows.Forms.Label();
            this.SWWidthTextBx = new System.Windows.Forms.TextBox();
            this.SWAccLengthChkBx = new System.Windows.Forms.CheckBox();
            this.SWWidthChkBx = new System.Windows.Forms.CheckBox();
            this.label191 = new System.Windows.Forms.Label();
            this.SWLengthChkBx = new System.Windows.Forms.CheckBox();
            this.SideWallChipChkBox = new System.Windows.Forms.CheckBox();
            this.SWChipColorCB = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SWFilterLengthTxbx = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SWFilterAreaTxbx = new System.Windows.Forms.TextBox();
            this.SWFilterChkBx = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.SWRightIntensityDifference = new System.Windows.Forms.NumericUpDown();
            this.SWBottomIntensityDifference = new System.Windows.Forms.NumericUpDown();
            this.SWLeftIntensityDifference = new System.Windows.Forms.NumericUpDown();
            this.SWTopIntensityDifference = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SWCompensationChkBx = new System.Windows.Forms.CheckBox();
            this.SWCompensationTextBx = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SWChipSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SWRightIntensityDifference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWBottomIntensityDifference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWLeftIntensityDifference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWTopIntensityDifference)).BeginInit();
            this.SuspendLayout();
            // 
            // SWChipSetting
            // 
            this.SWChipSetting.Controls.Add(this.label9);
            this.SWChipSetting.Controls.Add(this.SWCompensationChkBx);
            this.SWChipSetting.Controls.Add(this.SWCompensationTextBx);
            this.SWChipSetting.Controls.Add(this.SWAreaChkBx);
            this.SWChipSetting.Controls.Add(this.label188);
            this.SWChipSetting.Controls.Add(this.SWAreaTextBx);
            this.SWChipSetting.Controls.Add(this.SWAndCondition);
            this.SWChipSetting.Controls.Add(this.SWLengthTextBx);
            this.SWChipSetting.Controls.Add(this.SWAccLengthTextBx);
            this.SWChipSetting.Controls.Add(this.label189);
            this.SWChipSetting.Controls.Add(this.label190);
            this.SWChipSetting.Controls.Add(this.SWWidthTextBx);
            this.SWChipSetting.Controls.Add(this.SWAccLengthChkBx);
            this.SWChipSetting.Controls.Add(this.SWWidthChkBx);
            this.SWChipSetting.Controls.Add(this.label191);
            this.SWChipSetting.Controls.Add(this.SWLengthChkBx);
            this.SWChipSetting.Controls.Add(this.SideWallChipChkBox);
            this.SWChipSetting.Controls.Add(this.SWChipColorCB);
            this.SWChipSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.SWChipSetting.Location = new System.Drawing.Point(9, 3);
            this.SWChipSetting.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.SWChipSetting.Name = "SWChipSetting";
            this.SWChipSetting.Size = new System.Drawing.Size(235, 205);
            this.SWChipSetting.TabIndex = 415;
            this.SWChipSetting.TabStop = false;
            this.SWChipSetting.Text = "5S Chip Setting";
            // 
            // SWAreaChkBx
            // 
            this.SWAreaChkBx.AutoSize = true;
            this.SWAreaChkBx.Checked = true;
            this.SWAreaChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SWAreaChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWAreaChkBx.Location = new System.Drawing.Point(5, 119);
            this.SWAreaChkBx.Name = "SWAreaChkBx";
            this.SWAreaChkBx.Size = new System.Drawing.Size(56, 20);
            this.SWAreaChkBx.TabIndex = 8;
            this.SWAreaChkBx.Text = "Area";
            this.SWAreaChkBx.UseVisualStyleBackColor = true;
            this.SWAreaChkBx.CheckedChanged += new System.EventHandler(this.SWAreaChkBx_CheckedChanged);
            // 
            // label188
            // 
            this.label188.AutoSize = true;
            this.label188.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label188.Location = new System.Drawing.Point(185, 122);
            this.label188.Name = "label188";
            this.label188.Size = new System.Drawing.Size(30, 16);
            this.label188.TabIndex = 0;
            this.label188.Text = "μm²";
            // 
            // SWAreaTextBx
            // 
            this.SWAreaTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWAreaTextBx.Location = new System.Drawing.Point(123, 119);
            this.SWAreaTextBx.Name = "SWAreaTextBx";
            this.SWAreaTextBx.Size = new System.Drawing.Size(60, 22);
            this.SWAreaTextBx.TabIndex = 9;
            this.SWAreaTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWAreaTextBx.TextChanged += new System.EventHandler(this.SWAreaTextBx_TextChanged);
            // 
            // SWAndCondition
            // 
            this.SWAndCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWAndCondition.Location = new System.Drawing.Point(96, 78);
            this.SWAndCondition.Name = "SWAndCondition";
            this.SWAndCondition.Size = new System.Drawing.Size(43, 29);
            this.SWAndCondition.TabIndex = 6;
            this.SWAndCondition.Text = "AND";
            this.SWAndCondition.UseVisualStyleBackColor = true;
            this.SWAndCondition.Click += new System.EventHandler(this.SWAndCondition_Click);
            // 
            // SWLengthTextBx
            // 
            this.SWLengthTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWLengthTextBx.Location = new System.Drawing.Point(147, 83);
            this.SWLengthTextBx.Name = "SWLengthTextBx";
            this.SWLengthTextBx.Size = new System.Drawing.Size(60, 22);
            this.SWLengthTextBx.TabIndex = 7;
            this.SWLengthTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWLengthTextBx.TextChanged += new System.EventHandler(this.SWLengthTextBx_TextChanged);
            // 
            // SWAccLengthTextBx
            // 
            this.SWAccLengthTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWAccLengthTextBx.Location = new System.Drawing.Point(123, 146);
            this.SWAccLengthTextBx.Name = "SWAccLengthTextBx";
            this.SWAccLengthTextBx.Size = new System.Drawing.Size(61, 22);
            this.SWAccLengthTextBx.TabIndex = 11;
            this.SWAccLengthTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWAccLengthTextBx.TextChanged += new System.EventHandler(this.SWAccLengthTextBx_TextChanged);
            // 
            // label189
            // 
            this.label189.AutoSize = true;
            this.label189.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label189.Location = new System.Drawing.Point(69, 84);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(26, 16);
            this.label189.TabIndex = 0;
            this.label189.Text = "μm";
            // 
            // label190
            // 
            this.label190.AutoSize = true;
            this.label190.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label190.Location = new System.Drawing.Point(186, 149);
            this.label190.Name = "label190";
            this.label190.Size = new System.Drawing.Size(20, 16);
            this.label190.TabIndex = 0;
            this.label190.Text = "%";
            // 
            // SWWidthTextBx
            // 
            this.SWWidthTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWWidthTextBx.Location = new System.Drawing.Point(7, 85);
            this.SWWidthTextBx.Name = "SWWidthTextBx";
            this.SWWidthTextBx.Size = new System.Drawing.Size(60, 22);
            this.SWWidthTextBx.TabIndex = 5;
            this.SWWidthTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWWidthTextBx.TextChanged += new System.EventHandler(this.SWWidthTextBx_TextChanged);
            // 
            // SWAccLengthChkBx
            // 
            this.SWAccLengthChkBx.AutoSize = true;
            this.SWAccLengthChkBx.Checked = true;
            this.SWAccLengthChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SWAccLengthChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWAccLengthChkBx.Location = new System.Drawing.Point(5, 141);
            this.SWAccLengthChkBx.Name = "SWAccLengthChkBx";
            this.SWAccLengthChkBx.Size = new System.Drawing.Size(108, 36);
            this.SWAccLengthChkBx.TabIndex = 10;
            this.SWAccLengthChkBx.Text = "Accumulated \r\nChip Length\r\n";
            this.SWAccLengthChkBx.UseVisualStyleBackColor = true;
            this.SWAccLengthChkBx.CheckedChanged += new System.EventHandler(this.SWAccLengthChkBx_CheckedChanged);
            // 
            // SWWidthChkBx
            // 
            this.SWWidthChkBx.AutoSize = true;
            this.SWWidthChkBx.Checked = true;
            this.SWWidthChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SWWidthChkBx.Enabled = false;
            this.SWWidthChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWWidthChkBx.Location = new System.Drawing.Point(6, 59);
            this.SWWidthChkBx.Name = "SWWidthChkBx";
            this.SWWidthChkBx.Size = new System.Drawing.Size(61, 20);
            this.SWWidthChkBx.TabIndex = 3;
            this.SWWidthChkBx.Text = "Width";
            this.SWWidthChkBx.UseVisualStyleBackColor = true;
            this.SWWidthChkBx.CheckedChanged += new System.EventHandler(this.SWWidthChkBx_CheckedChanged);
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label191.Location = new System.Drawing.Point(211, 86);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(26, 16);
            this.label191.TabIndex = 0;
            this.label191.Text = "μm";
            // 
            // SWLengthChkBx
            // 
            this.SWLengthChkBx.AutoSize = true;
            this.SWLengthChkBx.Checked = true;
            this.SWLengthChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SWLengthChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWLengthChkBx.Location = new System.Drawing.Point(150, 57);
            this.SWLengthChkBx.Name = "SWLengthChkBx";
            this.SWLengthChkBx.Size = new System.Drawing.Size(67, 20);
            this.SWLengthChkBx.TabIndex = 4;
            this.SWLengthChkBx.Text = "Length";
            this.SWLengthChkBx.UseVisualStyleBackColor = true;
            this.SWLengthChkBx.CheckedChanged += new System.EventHandler(this.SWLengthChkBx_CheckedChanged);
            // 
            // SideWallChipChkBox
            // 
            this.SideWallChipChkBox.AutoSize = true;
            this.SideWallChipChkBox.Checked = true;
            this.SideWallChipChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SideWallChipChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.SideWallChipChkBox.Location = new System.Drawing.Point(6, 32);
            this.SideWallChipChkBox.Name = "SideWallChipChkBox";
            this.SideWallChipChkBox.Size = new System.Drawing.Size(115, 20);
            this.SideWallChipChkBox.TabIndex = 1;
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
            this.SWChipColorCB.Location = new System.Drawing.Point(147, 28);
            this.SWChipColorCB.Name = "SWChipColorCB";
            this.SWChipColorCB.Size = new System.Drawing.Size(58, 24);
            this.SWChipColorCB.TabIndex = 2;
            this.SWChipColorCB.SelectedIndexChanged += new System.EventHandler(this.SWChipColorCB_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.SWFilterLengthTxbx);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.SWFilterAreaTxbx);
            this.groupBox1.Controls.Add(this.SWFilterChkBx);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox1.Location = new System.Drawing.Point(9, 299);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 75);
            this.groupBox1.TabIndex = 428;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtering";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(189, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "px";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(189, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 16);
            this.label6.TabIndex = 0;
            this.label6.Text = "μm";
            // 
            // SWFilterLengthTxbx
            // 
            this.SWFilterLengthTxbx.Location = new System.Drawing.Point(123, 44);
            this.SWFilterLengthTxbx.Name = "SWFilterLengthTxbx";
            this.SWFilterLengthTxbx.Size = new System.Drawing.Size(60, 22);
            this.SWFilterLengthTxbx.TabIndex = 18;
            this.SWFilterLengthTxbx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWFilterLengthTxbx.TextChanged += new System.EventHandler(this.SWFilterLengthTxbx_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Length";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Area";
            // 
            // SWFilterAreaTxbx
            // 
            this.SWFilterAreaTxbx.Location = new System.Drawing.Point(123, 20);
            this.SWFilterAreaTxbx.Name = "SWFilterAreaTxbx";
            this.SWFilterAreaTxbx.Size = new System.Drawing.Size(60, 22);
            this.SWFilterAreaTxbx.TabIndex = 17;
            this.SWFilterAreaTxbx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWFilterAreaTxbx.TextChanged += new System.EventHandler(this.SWFilterAreaTxbx_TextChanged);
            // 
            // SWFilterChkBx
            // 
            this.SWFilterChkBx.AutoSize = true;
            this.SWFilterChkBx.Checked = true;
            this.SWFilterChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SWFilterChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWFilterChkBx.Location = new System.Drawing.Point(5, 0);
            this.SWFilterChkBx.Name = "SWFilterChkBx";
            this.SWFilterChkBx.Size = new System.Drawing.Size(163, 20);
            this.SWFilterChkBx.TabIndex = 16;
            this.SWFilterChkBx.Text = "Enable Side Wall Filter";
            this.SWFilterChkBx.UseVisualStyleBackColor = true;
            this.SWFilterChkBx.CheckedChanged += new System.EventHandler(this.SWFilterChkBx_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.SWRightIntensityDifference);
            this.groupBox2.Controls.Add(this.SWBottomIntensityDifference);
            this.groupBox2.Controls.Add(this.SWLeftIntensityDifference);
            this.groupBox2.Controls.Add(this.SWTopIntensityDifference);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox2.Location = new System.Drawing.Point(10, 214);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(234, 79);
            this.groupBox2.TabIndex = 429;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Intensity Difference (px)";
            // 
            // SWRightIntensityDifference
            // 
            this.SWRightIntensityDifference.Location = new System.Drawing.Point(168, 47);
            this.SWRightIntensityDifference.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SWRightIntensityDifference.Name = "SWRightIntensityDifference";
            this.SWRightIntensityDifference.Size = new System.Drawing.Size(60, 22);
            this.SWRightIntensityDifference.TabIndex = 15;
            this.SWRightIntensityDifference.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SWRightIntensityDifference.ValueChanged += new System.EventHandler(this.SWRightIntensityDifference_ValueChanged);
            // 
            // SWBottomIntensityDifference
            // 
            this.SWBottomIntensityDifference.Location = new System.Drawing.Point(168, 22);
            this.SWBottomIntensityDifference.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SWBottomIntensityDifference.Name = "SWBottomIntensityDifference";
            this.SWBottomIntensityDifference.Size = new System.Drawing.Size(60, 22);
            this.SWBottomIntensityDifference.TabIndex = 13;
            this.SWBottomIntensityDifference.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SWBottomIntensityDifference.ValueChanged += new System.EventHandler(this.BottomIntensityDifference_ValueChanged);
            // 
            // SWLeftIntensityDifference
            // 
            this.SWLeftIntensityDifference.Location = new System.Drawing.Point(46, 47);
            this.SWLeftIntensityDifference.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SWLeftIntensityDifference.Name = "SWLeftIntensityDifference";
            this.SWLeftIntensityDifference.Size = new System.Drawing.Size(60, 22);
            this.SWLeftIntensityDifference.TabIndex = 14;
            this.SWLeftIntensityDifference.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SWLeftIntensityDifference.ValueChanged += new System.EventHandler(this.SWLeftIntensityDifference_ValueChanged);
            // 
            // SWTopIntensityDifference
            // 
            this.SWTopIntensityDifference.Location = new System.Drawing.Point(46, 22);
            this.SWTopIntensityDifference.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SWTopIntensityDifference.Name = "SWTopIntensityDifference";
            this.SWTopIntensityDifference.Size = new System.Drawing.Size(60, 22);
            this.SWTopIntensityDifference.TabIndex = 12;
            this.SWTopIntensityDifference.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.SWTopIntensityDifference.ValueChanged += new System.EventHandler(this.TopIntensityDifference_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(119, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Right";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Left";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(119, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Bottom";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Top";
            // 
            // SWCompensationChkBx
            // 
            this.SWCompensationChkBx.AutoSize = true;
            this.SWCompensationChkBx.Checked = true;
            this.SWCompensationChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SWCompensationChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWCompensationChkBx.Location = new System.Drawing.Point(5, 179);
            this.SWCompensationChkBx.Name = "SWCompensationChkBx";
            this.SWCompensationChkBx.Size = new System.Drawing.Size(114, 20);
            this.SWCompensationChkBx.TabIndex = 12;
            this.SWCompensationChkBx.Text = "Compensation";
            this.SWCompensationChkBx.UseVisualStyleBackColor = true;
            this.SWCompensationChkBx.CheckedChanged += new System.EventHandler(this.SWCompensationChkBx_CheckedChanged);
            // 
            // SWCompensationTextBx
            // 
            this.SWCompensationTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWCompensationTextBx.Location = new System.Drawing.Point(123, 179);
            this.SWCompensationTextBx.Name = "SWCompensationTextBx";
            this.SWCompensationTextBx.Size = new System.Drawing.Size(60, 22);
            this.SWCompensationTextBx.TabIndex = 13;
            this.SWCompensationTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWCompensationTextBx.TextChanged += new System.EventHandler(this.SWCompensationTextBx_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(186, 180);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(22, 16);
            this.label9.TabIndex = 19;
            this.label9.Text = "px";
            // 
            // SWAutoChipUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SWChipSetting);
            this.Name = "SWAutoChipUserControl";
            this.Size = new System.Drawing.Size(247, 445);
            this.SWChipSetting.ResumeLayout(false);
            this.SWChipSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SWRightIntensityDifference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWBottomIntensityDifference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWLeftIntensityDifference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWTopIntensityDifference)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox SWChipSetting;
        private System.Windows.Forms.CheckBox SideWallChipChkBox;
        private System.Windows.Forms.ComboBox SWChipColorCB;
        private System.Windows.Forms.TextBox SWLengthTextBx;
        private System.Windows.Forms.TextBox SWAccLengthTextBx;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.TextBox SWWidthTextBx;
        private System.Windows.Forms.CheckBox SWAccLengthChkBx;
        private System.Windows.Forms.CheckBox SWWidthChkBx;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.CheckBox SWLengthChkBx;
        private System.Windows.Forms.CheckBox SWAreaChkBx;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.TextBox SWAreaTextBx;
        private SRMControl.SRMButton SWAndCondition;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox SWFilterChkBx;
        private System.Windows.Forms.TextBox SWFilterLengthTxbx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox SWFilterAreaTxbx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown SWRightIntensityDifference;
        private System.Windows.Forms.NumericUpDown SWBottomIntensityDifference;
        private System.Windows.Forms.NumericUpDown SWLeftIntensityDifference;
        private System.Windows.Forms.NumericUpDown SWTopIntensityDifference;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox SWCompensationChkBx;
        private System.Windows.Forms.TextBox SWCompensationTextBx;
    }
}
