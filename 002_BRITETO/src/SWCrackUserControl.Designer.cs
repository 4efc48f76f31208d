namespace BRITETO
{
    partial class SWCrackUserControl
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
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txbSideTolerancePX = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SideWallCrackChkBox = new System.Windows.Forms.CheckBox();
            this.label182 = new System.Windows.Forms.Label();
            this.numudFilterSens = new System.Windows.Forms.NumericUpDown();
            this.trbSWFilterSensitivity = new System.Windows.Forms.TrackBar();
            this.label173 = new System.Windows.Forms.Label();
            this.numudFilterSize = new System.Windows.Forms.NumericUpDown();
            this.trbSWFilterSize = new System.Windows.Forms.TrackBar();
            this.label174 = new System.Windows.Forms.Label();
            this.txbBackSideTolerancePX = new System.Windows.Forms.TextBox();
            this.label175 = new System.Windows.Forms.Label();
            this.label176 = new System.Windows.Forms.Label();
            this.label177 = new System.Windows.Forms.Label();
            this.label178 = new System.Windows.Forms.Label();
            this.txbBumpSideTolerancePX = new System.Windows.Forms.TextBox();
            this.txbBackSideCoverage = new System.Windows.Forms.TextBox();
            this.label179 = new System.Windows.Forms.Label();
            this.label180 = new System.Windows.Forms.Label();
            this.txbBumpSideCoverage = new System.Windows.Forms.TextBox();
            this.label181 = new System.Windows.Forms.Label();
            this.label172 = new System.Windows.Forms.Label();
            this.txb5SRhtCrackThreshold = new System.Windows.Forms.TextBox();
            this.trb5SRhtCrackThreshold = new System.Windows.Forms.TrackBar();
            this.label42 = new System.Windows.Forms.Label();
            this.txb5SLftCrackThreshold = new System.Windows.Forms.TextBox();
            this.trb5SLftCrackThreshold = new System.Windows.Forms.TrackBar();
            this.label161 = new System.Windows.Forms.Label();
            this.txb5SBotCrackThreshold = new System.Windows.Forms.TextBox();
            this.trb5SBotCrackThreshold = new System.Windows.Forms.TrackBar();
            this.label163 = new System.Windows.Forms.Label();
            this.txb5STopCrackThreshold = new System.Windows.Forms.TextBox();
            this.trb5STopCrackThreshold = new System.Windows.Forms.TrackBar();
            this.label168 = new System.Windows.Forms.Label();
            this.txbCrackLength = new System.Windows.Forms.TextBox();
            this.label169 = new System.Windows.Forms.Label();
            this.btnSideWallCrackAndOr = new System.Windows.Forms.Button();
            this.txbCrackDepthUM = new System.Windows.Forms.TextBox();
            this.label170 = new System.Windows.Forms.Label();
            this.label171 = new System.Windows.Forms.Label();
            this.ElongationChkBox = new System.Windows.Forms.CheckBox();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numudFilterSens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSWFilterSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudFilterSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSWFilterSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5SRhtCrackThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5SLftCrackThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5SBotCrackThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5STopCrackThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label2);
            this.groupBox7.Controls.Add(this.txbSideTolerancePX);
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Controls.Add(this.SideWallCrackChkBox);
            this.groupBox7.Controls.Add(this.label182);
            this.groupBox7.Controls.Add(this.numudFilterSens);
            this.groupBox7.Controls.Add(this.trbSWFilterSensitivity);
            this.groupBox7.Controls.Add(this.label173);
            this.groupBox7.Controls.Add(this.numudFilterSize);
            this.groupBox7.Controls.Add(this.trbSWFilterSize);
            this.groupBox7.Controls.Add(this.label174);
            this.groupBox7.Controls.Add(this.txbBackSideTolerancePX);
            this.groupBox7.Controls.Add(this.label175);
            this.groupBox7.Controls.Add(this.label176);
            this.groupBox7.Controls.Add(this.label177);
            this.groupBox7.Controls.Add(this.label178);
            this.groupBox7.Controls.Add(this.txbBumpSideTolerancePX);
            this.groupBox7.Controls.Add(this.txbBackSideCoverage);
            this.groupBox7.Controls.Add(this.label179);
            this.groupBox7.Controls.Add(this.label180);
            this.groupBox7.Controls.Add(this.txbBumpSideCoverage);
            this.groupBox7.Controls.Add(this.label181);
            this.groupBox7.Controls.Add(this.label172);
            this.groupBox7.Controls.Add(this.txb5SRhtCrackThreshold);
            this.groupBox7.Controls.Add(this.trb5SRhtCrackThreshold);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.txb5SLftCrackThreshold);
            this.groupBox7.Controls.Add(this.trb5SLftCrackThreshold);
            this.groupBox7.Controls.Add(this.label161);
            this.groupBox7.Controls.Add(this.txb5SBotCrackThreshold);
            this.groupBox7.Controls.Add(this.trb5SBotCrackThreshold);
            this.groupBox7.Controls.Add(this.label163);
            this.groupBox7.Controls.Add(this.txb5STopCrackThreshold);
            this.groupBox7.Controls.Add(this.trb5STopCrackThreshold);
            this.groupBox7.Controls.Add(this.label168);
            this.groupBox7.Controls.Add(this.txbCrackLength);
            this.groupBox7.Controls.Add(this.label169);
            this.groupBox7.Controls.Add(this.btnSideWallCrackAndOr);
            this.groupBox7.Controls.Add(this.txbCrackDepthUM);
            this.groupBox7.Controls.Add(this.label170);
            this.groupBox7.Controls.Add(this.label171);
            this.groupBox7.Controls.Add(this.ElongationChkBox);
            this.groupBox7.Location = new System.Drawing.Point(13, 2);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(11, 2, 11, 2);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox7.Size = new System.Drawing.Size(227, 439);
            this.groupBox7.TabIndex = 438;
            this.groupBox7.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(202, 414);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 16);
            this.label2.TabIndex = 486;
            this.label2.Text = "px";
            // 
            // txbSideTolerancePX
            // 
            this.txbSideTolerancePX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbSideTolerancePX.Location = new System.Drawing.Point(147, 414);
            this.txbSideTolerancePX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbSideTolerancePX.Name = "txbSideTolerancePX";
            this.txbSideTolerancePX.Size = new System.Drawing.Size(52, 22);
            this.txbSideTolerancePX.TabIndex = 485;
            this.txbSideTolerancePX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbSideTolerancePX.TextChanged += new System.EventHandler(this.txbSideTolerancePX_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 413);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 16);
            this.label1.TabIndex = 484;
            this.label1.Text = "Side Tolerance";
            // 
            // SideWallCrackChkBox
            // 
            this.SideWallCrackChkBox.AutoSize = true;
            this.SideWallCrackChkBox.Checked = true;
            this.SideWallCrackChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SideWallCrackChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SideWallCrackChkBox.Location = new System.Drawing.Point(9, 0);
            this.SideWallCrackChkBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SideWallCrackChkBox.Name = "SideWallCrackChkBox";
            this.SideWallCrackChkBox.Size = new System.Drawing.Size(123, 20);
            this.SideWallCrackChkBox.TabIndex = 483;
            this.SideWallCrackChkBox.Text = "Side Wall Crack";
            this.SideWallCrackChkBox.UseVisualStyleBackColor = true;
            this.SideWallCrackChkBox.CheckedChanged += new System.EventHandler(this.SideWallCrackChkBox_CheckedChanged);
            // 
            // label182
            // 
            this.label182.AutoSize = true;
            this.label182.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label182.Location = new System.Drawing.Point(203, 314);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(20, 16);
            this.label182.TabIndex = 482;
            this.label182.Text = "%";
            // 
            // numudFilterSens
            // 
            this.numudFilterSens.Location = new System.Drawing.Point(145, 286);
            this.numudFilterSens.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numudFilterSens.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numudFilterSens.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numudFilterSens.Name = "numudFilterSens";
            this.numudFilterSens.Size = new System.Drawing.Size(69, 22);
            this.numudFilterSens.TabIndex = 480;
            this.numudFilterSens.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numudFilterSens.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.numudFilterSens.ValueChanged += new System.EventHandler(this.numudFilterSens_ValueChanged);
            // 
            // trbSWFilterSensitivity
            // 
            this.trbSWFilterSensitivity.AutoSize = false;
            this.trbSWFilterSensitivity.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
            this.trbSWFilterSensitivity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trbSWFilterSensitivity.LargeChange = 25;
            this.trbSWFilterSensitivity.Location = new System.Drawing.Point(55, 286);
            this.trbSWFilterSensitivity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trbSWFilterSensitivity.Maximum = 99;
            this.trbSWFilterSensitivity.Minimum = 1;
            this.trbSWFilterSensitivity.Name = "trbSWFilterSensitivity";
            this.trbSWFilterSensitivity.Size = new System.Drawing.Size(93, 25);
            this.trbSWFilterSensitivity.TabIndex = 481;
            this.trbSWFilterSensitivity.TickFrequency = 20;
            this.trbSWFilterSensitivity.Value = 70;
            this.trbSWFilterSensitivity.Scroll += new System.EventHandler(this.trbSWFilterSensitivity_Scroll);
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label173.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label173.Location = new System.Drawing.Point(5, 286);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(34, 16);
            this.label173.TabIndex = 479;
            this.label173.Text = "Fine";
            // 
            // numudFilterSize
            // 
            this.numudFilterSize.Location = new System.Drawing.Point(145, 258);
            this.numudFilterSize.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numudFilterSize.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numudFilterSize.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numudFilterSize.Name = "numudFilterSize";
            this.numudFilterSize.Size = new System.Drawing.Size(69, 22);
            this.numudFilterSize.TabIndex = 477;
            this.numudFilterSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numudFilterSize.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numudFilterSize.ValueChanged += new System.EventHandler(this.numudFilterSize_ValueChanged);
            // 
            // trbSWFilterSize
            // 
            this.trbSWFilterSize.AutoSize = false;
            this.trbSWFilterSize.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
            this.trbSWFilterSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trbSWFilterSize.LargeChange = 25;
            this.trbSWFilterSize.Location = new System.Drawing.Point(55, 258);
            this.trbSWFilterSize.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trbSWFilterSize.Maximum = 500;
            this.trbSWFilterSize.Minimum = 50;
            this.trbSWFilterSize.Name = "trbSWFilterSize";
            this.trbSWFilterSize.Size = new System.Drawing.Size(92, 25);
            this.trbSWFilterSize.TabIndex = 478;
            this.trbSWFilterSize.TickFrequency = 20;
            this.trbSWFilterSize.Value = 250;
            this.trbSWFilterSize.Scroll += new System.EventHandler(this.trbSWFilterSize_Scroll);
            // 
            // label174
            // 
            this.label174.AutoSize = true;
            this.label174.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label174.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label174.Location = new System.Drawing.Point(5, 261);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(52, 16);
            this.label174.TabIndex = 476;
            this.label174.Text = "Coarse";
            // 
            // txbBackSideTolerancePX
            // 
            this.txbBackSideTolerancePX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbBackSideTolerancePX.Location = new System.Drawing.Point(147, 387);
            this.txbBackSideTolerancePX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbBackSideTolerancePX.Name = "txbBackSideTolerancePX";
            this.txbBackSideTolerancePX.Size = new System.Drawing.Size(52, 22);
            this.txbBackSideTolerancePX.TabIndex = 473;
            this.txbBackSideTolerancePX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBackSideTolerancePX.TextChanged += new System.EventHandler(this.txbBackSideTolerancePX_TextChanged);
            // 
            // label175
            // 
            this.label175.AutoSize = true;
            this.label175.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label175.Location = new System.Drawing.Point(4, 389);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(135, 16);
            this.label175.TabIndex = 474;
            this.label175.Text = "Back Side Tolerance";
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label176.Location = new System.Drawing.Point(203, 390);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(22, 16);
            this.label176.TabIndex = 475;
            this.label176.Text = "px";
            // 
            // label177
            // 
            this.label177.AutoSize = true;
            this.label177.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label177.Location = new System.Drawing.Point(203, 339);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(22, 16);
            this.label177.TabIndex = 472;
            this.label177.Text = "px";
            // 
            // label178
            // 
            this.label178.AutoSize = true;
            this.label178.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label178.Location = new System.Drawing.Point(5, 339);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(139, 16);
            this.label178.TabIndex = 471;
            this.label178.Text = "Bump Side Tolerance";
            // 
            // txbBumpSideTolerancePX
            // 
            this.txbBumpSideTolerancePX.Location = new System.Drawing.Point(147, 336);
            this.txbBumpSideTolerancePX.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbBumpSideTolerancePX.Name = "txbBumpSideTolerancePX";
            this.txbBumpSideTolerancePX.Size = new System.Drawing.Size(52, 22);
            this.txbBumpSideTolerancePX.TabIndex = 470;
            this.txbBumpSideTolerancePX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBumpSideTolerancePX.TextChanged += new System.EventHandler(this.txbBumpSideTolerancePX_TextChanged);
            // 
            // txbBackSideCoverage
            // 
            this.txbBackSideCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbBackSideCoverage.Location = new System.Drawing.Point(147, 362);
            this.txbBackSideCoverage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbBackSideCoverage.Name = "txbBackSideCoverage";
            this.txbBackSideCoverage.Size = new System.Drawing.Size(52, 22);
            this.txbBackSideCoverage.TabIndex = 467;
            this.txbBackSideCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBackSideCoverage.TextChanged += new System.EventHandler(this.txbBackSideCoverage_TextChanged);
            // 
            // label179
            // 
            this.label179.AutoSize = true;
            this.label179.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label179.Location = new System.Drawing.Point(5, 365);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(133, 16);
            this.label179.TabIndex = 468;
            this.label179.Text = "Back Side Coverage";
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label180.Location = new System.Drawing.Point(203, 366);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(20, 16);
            this.label180.TabIndex = 469;
            this.label180.Text = "%";
            // 
            // txbBumpSideCoverage
            // 
            this.txbBumpSideCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbBumpSideCoverage.Location = new System.Drawing.Point(147, 311);
            this.txbBumpSideCoverage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbBumpSideCoverage.Name = "txbBumpSideCoverage";
            this.txbBumpSideCoverage.Size = new System.Drawing.Size(52, 22);
            this.txbBumpSideCoverage.TabIndex = 465;
            this.txbBumpSideCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbBumpSideCoverage.TextChanged += new System.EventHandler(this.txbBumpSideCoverage_TextChanged);
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label181.Location = new System.Drawing.Point(5, 315);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(137, 16);
            this.label181.TabIndex = 466;
            this.label181.Text = "Bump Side Coverage";
            // 
            // label172
            // 
            this.label172.AutoSize = true;
            this.label172.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label172.Location = new System.Drawing.Point(197, 62);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(26, 16);
            this.label172.TabIndex = 464;
            this.label172.Text = "μm";
            // 
            // txb5SRhtCrackThreshold
            // 
            this.txb5SRhtCrackThreshold.Location = new System.Drawing.Point(160, 183);
            this.txb5SRhtCrackThreshold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txb5SRhtCrackThreshold.Name = "txb5SRhtCrackThreshold";
            this.txb5SRhtCrackThreshold.Size = new System.Drawing.Size(51, 22);
            this.txb5SRhtCrackThreshold.TabIndex = 463;
            this.txb5SRhtCrackThreshold.TextChanged += new System.EventHandler(this.txb5SRhtCrackThreshold_TextChanged);
            // 
            // trb5SRhtCrackThreshold
            // 
            this.trb5SRhtCrackThreshold.AutoSize = false;
            this.trb5SRhtCrackThreshold.Location = new System.Drawing.Point(8, 186);
            this.trb5SRhtCrackThreshold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trb5SRhtCrackThreshold.Maximum = 255;
            this.trb5SRhtCrackThreshold.Minimum = 1;
            this.trb5SRhtCrackThreshold.Name = "trb5SRhtCrackThreshold";
            this.trb5SRhtCrackThreshold.Size = new System.Drawing.Size(147, 26);
            this.trb5SRhtCrackThreshold.TabIndex = 462;
            this.trb5SRhtCrackThreshold.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb5SRhtCrackThreshold.Value = 10;
            this.trb5SRhtCrackThreshold.Scroll += new System.EventHandler(this.trb5SRhtCrackThreshold_Scroll);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(9, 165);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(205, 16);
            this.label42.TabIndex = 461;
            this.label42.Text = "Right Crack Threshold      (1 - 255)";
            // 
            // txb5SLftCrackThreshold
            // 
            this.txb5SLftCrackThreshold.Location = new System.Drawing.Point(160, 142);
            this.txb5SLftCrackThreshold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txb5SLftCrackThreshold.Name = "txb5SLftCrackThreshold";
            this.txb5SLftCrackThreshold.Size = new System.Drawing.Size(51, 22);
            this.txb5SLftCrackThreshold.TabIndex = 460;
            this.txb5SLftCrackThreshold.TextChanged += new System.EventHandler(this.txb5SLftCrackThreshold_TextChanged);
            // 
            // trb5SLftCrackThreshold
            // 
            this.trb5SLftCrackThreshold.AutoSize = false;
            this.trb5SLftCrackThreshold.Location = new System.Drawing.Point(11, 140);
            this.trb5SLftCrackThreshold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trb5SLftCrackThreshold.Maximum = 255;
            this.trb5SLftCrackThreshold.Minimum = 1;
            this.trb5SLftCrackThreshold.Name = "trb5SLftCrackThreshold";
            this.trb5SLftCrackThreshold.Size = new System.Drawing.Size(147, 26);
            this.trb5SLftCrackThreshold.TabIndex = 459;
            this.trb5SLftCrackThreshold.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb5SLftCrackThreshold.Value = 10;
            this.trb5SLftCrackThreshold.Scroll += new System.EventHandler(this.trb5SLftCrackThreshold_Scroll);
            // 
            // label161
            // 
            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point(9, 122);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(204, 16);
            this.label161.TabIndex = 458;
            this.label161.Text = "Left Crack Threshold         (1 - 255)";
            // 
            // txb5SBotCrackThreshold
            // 
            this.txb5SBotCrackThreshold.Location = new System.Drawing.Point(160, 233);
            this.txb5SBotCrackThreshold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txb5SBotCrackThreshold.Name = "txb5SBotCrackThreshold";
            this.txb5SBotCrackThreshold.Size = new System.Drawing.Size(51, 22);
            this.txb5SBotCrackThreshold.TabIndex = 457;
            this.txb5SBotCrackThreshold.TextChanged += new System.EventHandler(this.txb5SBotCrackThreshold_TextChanged);
            // 
            // trb5SBotCrackThreshold
            // 
            this.trb5SBotCrackThreshold.AutoSize = false;
            this.trb5SBotCrackThreshold.Location = new System.Drawing.Point(9, 235);
            this.trb5SBotCrackThreshold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trb5SBotCrackThreshold.Maximum = 255;
            this.trb5SBotCrackThreshold.Minimum = 1;
            this.trb5SBotCrackThreshold.Name = "trb5SBotCrackThreshold";
            this.trb5SBotCrackThreshold.Size = new System.Drawing.Size(147, 26);
            this.trb5SBotCrackThreshold.TabIndex = 456;
            this.trb5SBotCrackThreshold.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb5SBotCrackThreshold.Value = 10;
            this.trb5SBotCrackThreshold.Scroll += new System.EventHandler(this.trb5SBotCrackThreshold_Scroll);
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point(5, 213);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(207, 16);
            this.label163.TabIndex = 455;
            this.label163.Text = "Bottom Crack Threshold   (1 - 255)";
            // 
            // txb5STopCrackThreshold
            // 
            this.txb5STopCrackThreshold.Location = new System.Drawing.Point(160, 98);
            this.txb5STopCrackThreshold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txb5STopCrackThreshold.Name = "txb5STopCrackThreshold";
            this.txb5STopCrackThreshold.Size = new System.Drawing.Size(51, 22);
            this.txb5STopCrackThreshold.TabIndex = 454;
            this.txb5STopCrackThreshold.TextChanged += new System.EventHandler(this.txb5STopCrackThreshold_TextChanged);
            // 
            // trb5STopCrackThreshold
            // 
            this.trb5STopCrackThreshold.AutoSize = false;
            this.trb5STopCrackThreshold.Location = new System.Drawing.Point(9, 98);
            this.trb5STopCrackThreshold.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.trb5STopCrackThreshold.Maximum = 255;
            this.trb5STopCrackThreshold.Minimum = 1;
            this.trb5STopCrackThreshold.Name = "trb5STopCrackThreshold";
            this.trb5STopCrackThreshold.Size = new System.Drawing.Size(147, 26);
            this.trb5STopCrackThreshold.TabIndex = 453;
            this.trb5STopCrackThreshold.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb5STopCrackThreshold.Value = 10;
            this.trb5STopCrackThreshold.Scroll += new System.EventHandler(this.trb5STopCrackThreshold_Scroll);
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point(5, 82);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(208, 16);
            this.label168.TabIndex = 452;
            this.label168.Text = "Top Crack Threshold         (1 - 255)";
            // 
            // txbCrackLength
            // 
            this.txbCrackLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbCrackLength.Location = new System.Drawing.Point(137, 59);
            this.txbCrackLength.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbCrackLength.Name = "txbCrackLength";
            this.txbCrackLength.Size = new System.Drawing.Size(60, 22);
            this.txbCrackLength.TabIndex = 450;
            this.txbCrackLength.Text = " ";
            this.txbCrackLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbCrackLength.TextChanged += new System.EventHandler(this.txbCrackLength_TextChanged);
            // 
            // label169
            // 
            this.label169.AutoSize = true;
            this.label169.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label169.Location = new System.Drawing.Point(133, 38);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(86, 16);
            this.label169.TabIndex = 451;
            this.label169.Text = "Crack Length";
            // 
            // btnSideWallCrackAndOr
            // 
            this.btnSideWallCrackAndOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSideWallCrackAndOr.Location = new System.Drawing.Point(91, 38);
            this.btnSideWallCrackAndOr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSideWallCrackAndOr.Name = "btnSideWallCrackAndOr";
            this.btnSideWallCrackAndOr.Size = new System.Drawing.Size(40, 22);
            this.btnSideWallCrackAndOr.TabIndex = 449;
            this.btnSideWallCrackAndOr.Text = "AND";
            this.btnSideWallCrackAndOr.UseVisualStyleBackColor = true;
            this.btnSideWallCrackAndOr.Click += new System.EventHandler(this.btnSideWallCrackAndOr_Click);
            // 
            // txbCrackDepthUM
            // 
            this.txbCrackDepthUM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbCrackDepthUM.Location = new System.Drawing.Point(7, 59);
            this.txbCrackDepthUM.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txbCrackDepthUM.Name = "txbCrackDepthUM";
            this.txbCrackDepthUM.Size = new System.Drawing.Size(60, 22);
            this.txbCrackDepthUM.TabIndex = 446;
            this.txbCrackDepthUM.Text = " ";
            this.txbCrackDepthUM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbCrackDepthUM.TextChanged += new System.EventHandler(this.txbCrackDepthUM_TextChanged);
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label170.Location = new System.Drawing.Point(68, 62);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(26, 16);
            this.label170.TabIndex = 447;
            this.label170.Text = "μm";
            // 
            // label171
            // 
            this.label171.AutoSize = true;
            this.label171.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label171.Location = new System.Drawing.Point(8, 39);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(82, 16);
            this.label171.TabIndex = 448;
            this.label171.Text = "Crack Depth";
            // 
            // ElongationChkBox
            // 
            this.ElongationChkBox.AutoSize = true;
            this.ElongationChkBox.Checked = true;
            this.ElongationChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ElongationChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ElongationChkBox.Location = new System.Drawing.Point(9, 18);
            this.ElongationChkBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ElongationChkBox.Name = "ElongationChkBox";
            this.ElongationChkBox.Size = new System.Drawing.Size(91, 20);
            this.ElongationChkBox.TabIndex = 445;
            this.ElongationChkBox.Text = "Elongation";
            this.ElongationChkBox.UseVisualStyleBackColor = true;
            this.ElongationChkBox.CheckedChanged += new System.EventHandler(this.ElongationChkBox_CheckedChanged);
            // 
            // SWCrackUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
            this.Controls.Add(this.groupBox7);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SWCrackUserControl";
            this.Size = new System.Drawing.Size(247, 446);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numudFilterSens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSWFilterSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudFilterSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSWFilterSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5SRhtCrackThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5SLftCrackThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5SBotCrackThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5STopCrackThreshold)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.NumericUpDown numudFilterSens;
        private System.Windows.Forms.TrackBar trbSWFilterSensitivity;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.NumericUpDown numudFilterSize;
        private System.Windows.Forms.TrackBar trbSWFilterSize;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.TextBox txbBackSideTolerancePX;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.TextBox txbBumpSideTolerancePX;
        private System.Windows.Forms.TextBox txbBackSideCoverage;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.TextBox txbBumpSideCoverage;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.TextBox txb5SRhtCrackThreshold;
        private System.Windows.Forms.TrackBar trb5SRhtCrackThreshold;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TrackBar trb5SLftCrackThreshold;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox txb5SBotCrackThreshold;
        private System.Windows.Forms.TrackBar trb5SBotCrackThreshold;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.TextBox txb5STopCrackThreshold;
        private System.Windows.Forms.TrackBar trb5STopCrackThreshold;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.TextBox txbCrackLength;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.Button btnSideWallCrackAndOr;
        private System.Windows.Forms.TextBox txbCrackDepthUM;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.CheckBox ElongationChkBox;
        private System.Windows.Forms.CheckBox SideWallCrackChkBox;
        private System.Windows.Forms.TextBox txb5SLftCrackThreshold;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbSideTolerancePX;
        private System.Windows.Forms.Label label1;
    }
}
