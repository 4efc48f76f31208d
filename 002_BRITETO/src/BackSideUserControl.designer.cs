namespace BRITETO
{
    partial class BackSideUserControl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SideWallChipLabel = new System.Windows.Forms.GroupBox();
            this.gbInnerLength = new System.Windows.Forms.GroupBox();
            this.txbInnerLengthCompensation = new System.Windows.Forms.TextBox();
            this.btnInnerLengthCompUnit = new SRMControl.SRMButton();
            this.ChkBoxInnerLength = new System.Windows.Forms.CheckBox();
            this.btnInnerLengthChipLengthUnit = new SRMControl.SRMButton();
            this.lblLength = new System.Windows.Forms.Label();
            this.txbInnerLengthMinChipLength = new System.Windows.Forms.TextBox();
            this.btnInnerLengthChipDepthUnit = new SRMControl.SRMButton();
            this.lblDepth = new System.Windows.Forms.Label();
            this.txbInnerLengthMinChipDepth = new System.Windows.Forms.TextBox();
            this.TouchBorderFailChbBx = new System.Windows.Forms.CheckBox();
            this.ChipSettingLogicBtn = new System.Windows.Forms.Button();
            this.BackSideLengthChkBx = new System.Windows.Forms.CheckBox();
            this.BackSideWidthChkBx = new System.Windows.Forms.CheckBox();
            this.ShowAdvanceSettingsBtn = new System.Windows.Forms.Button();
            this.BackSideWidthTextBx = new System.Windows.Forms.TextBox();
            this.BackSideAccLengthModeBtn = new System.Windows.Forms.Button();
            this.BackSideWidthModeBtn = new System.Windows.Forms.Button();
            this.BackSideAreaModeBtn = new System.Windows.Forms.Button();
            this.BackSideLengthTextBx = new System.Windows.Forms.TextBox();
            this.label197 = new System.Windows.Forms.Label();
            this.BackSideLengthModeBtn = new System.Windows.Forms.Button();
            this.BackSideRightThresholdTextBx = new System.Windows.Forms.TextBox();
            this.BackSideRightThresholdSlider = new System.Windows.Forms.TrackBar();
            this.label198 = new System.Windows.Forms.Label();
            this.BackSideLeftThresholdTextBx = new System.Windows.Forms.TextBox();
            this.BackSideLeftThresholdSlider = new System.Windows.Forms.TrackBar();
            this.label192 = new System.Windows.Forms.Label();
            this.BackSideBottomThresholdTextBx = new System.Windows.Forms.TextBox();
            this.BackSideBottomThresholdSlider = new System.Windows.Forms.TrackBar();
            this.label193 = new System.Windows.Forms.Label();
            this.BackSideTopThresholdTextBx = new System.Windows.Forms.TextBox();
            this.BackSideTopThresholdSlider = new System.Windows.Forms.TrackBar();
            this.BackSideAreaChkBx = new System.Windows.Forms.CheckBox();
            this.BackSideAccLengthTextBx = new System.Windows.Forms.TextBox();
            this.BackSideAccLengthChkBx = new System.Windows.Forms.CheckBox();
            this.BackSideAreaTextBx = new System.Windows.Forms.TextBox();
            this.SideWallAdvanceAreaModeBtn = new System.Windows.Forms.Button();
            this.SideWallAdvanceLengthModeBtn = new System.Windows.Forms.Button();
            this.SideWallAdvanceWidthModeBtn = new System.Windows.Forms.Button();
            this.SideWallAdvanceAreaChkBx = new System.Windows.Forms.CheckBox();
            this.SideWallAdvanceLengthTextBx = new System.Windows.Forms.TextBox();
            this.SideWallAdvanceWidthTextBx = new System.Windows.Forms.TextBox();
            this.SideWallAdvanceAreaTextBx = new System.Windows.Forms.TextBox();
            this.SideWallAdvanceWidthChkBx = new System.Windows.Forms.CheckBox();
            this.SideWallAdvanceLengthChkBx = new System.Windows.Forms.CheckBox();
            this.EnableBackSideAdSetting = new System.Windows.Forms.CheckBox();
            this.gbAdvanceSetting = new System.Windows.Forms.GroupBox();
            this.SideWallChipLabel.SuspendLayout();
            this.gbInnerLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackSideRightThresholdSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackSideLeftThresholdSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackSideBottomThresholdSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackSideTopThresholdSlider)).BeginInit();
            this.gbAdvanceSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // SideWallChipLabel
            // 
            this.SideWallChipLabel.Controls.Add(this.gbInnerLength);
            this.SideWallChipLabel.Controls.Add(this.TouchBorderFailChbBx);
            this.SideWallChipLabel.Controls.Add(this.ChipSettingLogicBtn);
            this.SideWallChipLabel.Controls.Add(this.BackSideLengthChkBx);
            this.SideWallChipLabel.Controls.Add(this.BackSideWidthChkBx);
            this.SideWallChipLabel.Controls.Add(this.ShowAdvanceSettingsBtn);
            this.SideWallChipLabel.Controls.Add(this.BackSideWidthTextBx);
            this.SideWallChipLabel.Controls.Add(this.BackSideAccLengthModeBtn);
            this.SideWallChipLabel.Controls.Add(this.BackSideWidthModeBtn);
            this.SideWallChipLabel.Controls.Add(this.BackSideAreaModeBtn);
            this.SideWallChipLabel.Controls.Add(this.BackSideLengthTextBx);
            this.SideWallChipLabel.Controls.Add(this.label197);
            this.SideWallChipLabel.Controls.Add(this.BackSideLengthModeBtn);
            this.SideWallChipLabel.Controls.Add(this.BackSideRightThresholdTextBx);
            this.SideWallChipLabel.Controls.Add(this.BackSideRightThresholdSlider);
            this.SideWallChipLabel.Controls.Add(this.label198);
            this.SideWallChipLabel.Controls.Add(this.BackSideLeftThresholdTextBx);
            this.SideWallChipLabel.Controls.Add(this.BackSideLeftThresholdSlider);
            this.SideWallChipLabel.Controls.Add(this.label192);
            this.SideWallChipLabel.Controls.Add(this.BackSideBottomThresholdTextBx);
            this.SideWallChipLabel.Controls.Add(this.BackSideBottomThresholdSlider);
            this.SideWallChipLabel.Controls.Add(this.label193);
            this.SideWallChipLabel.Controls.Add(this.BackSideTopThresholdTextBx);
            this.SideWallChipLabel.Controls.Add(this.BackSideTopThresholdSlider);
            this.SideWallChipLabel.Controls.Add(this.BackSideAreaChkBx);
            this.SideWallChipLabel.Controls.Add(this.BackSideAccLengthTextBx);
            this.SideWallChipLabel.Controls.Add(this.BackSideAccLengthChkBx);
            this.SideWallChipLabel.Controls.Add(this.BackSideAreaTextBx);
            this.SideWallChipLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.SideWallChipLabel.Location = new System.Drawing.Point(10, 3);
            this.SideWallChipLabel.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.SideWallChipLabel.Name = "SideWallChipLabel";
            this.SideWallChipLabel.Size = new System.Drawing.Size(240, 439);
            this.SideWallChipLabel.TabIndex = 400;
            this.SideWallChipLabel.TabStop = false;
            this.SideWallChipLabel.Text = "Label";
            // 
            // gbInnerLength
            // 
            this.gbInnerLength.Controls.Add(this.txbInnerLengthCompensation);
            this.gbInnerLength.Controls.Add(this.btnInnerLengthCompUnit);
            this.gbInnerLength.Controls.Add(this.ChkBoxInnerLength);
            this.gbInnerLength.Controls.Add(this.btnInnerLengthChipLengthUnit);
            this.gbInnerLength.Controls.Add(this.lblLength);
            this.gbInnerLength.Controls.Add(this.txbInnerLengthMinChipLength);
            this.gbInnerLength.Controls.Add(this.btnInnerLengthChipDepthUnit);
            this.gbInnerLength.Controls.Add(this.lblDepth);
            this.gbInnerLength.Controls.Add(this.txbInnerLengthMinChipDepth);
            this.gbInnerLength.Location = new System.Drawing.Point(0, 353);
            this.gbInnerLength.Name = "gbInnerLength";
            this.gbInnerLength.Size = new System.Drawing.Size(240, 86);
            this.gbInnerLength.TabIndex = 452;
            this.gbInnerLength.TabStop = false;
            this.gbInnerLength.Text = "Inner Length";
            // 
            // txbInnerLengthCompensation
            // 
            this.txbInnerLengthCompensation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbInnerLengthCompensation.Location = new System.Drawing.Point(117, 17);
            this.txbInnerLengthCompensation.Name = "txbInnerLengthCompensation";
            this.txbInnerLengthCompensation.Size = new System.Drawing.Size(60, 22);
            this.txbInnerLengthCompensation.TabIndex = 461;
            this.txbInnerLengthCompensation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbInnerLengthCompensation.TextChanged += new System.EventHandler(this.txbInnerLengthCompensation_TextChanged);
            // 
            // btnInnerLengthCompUnit
            // 
            this.btnInnerLengthCompUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInnerLengthCompUnit.Location = new System.Drawing.Point(181, 17);
            this.btnInnerLengthCompUnit.Name = "btnInnerLengthCompUnit";
            this.btnInnerLengthCompUnit.Size = new System.Drawing.Size(33, 23);
            this.btnInnerLengthCompUnit.TabIndex = 454;
            this.btnInnerLengthCompUnit.Text = "%";
            this.btnInnerLengthCompUnit.UseVisualStyleBackColor = true;
            this.btnInnerLengthCompUnit.Click += new System.EventHandler(this.btnInnerLengthCompUnit_Click);
            // 
            // ChkBoxInnerLength
            // 
            this.ChkBoxInnerLength.AutoSize = true;
            this.ChkBoxInnerLength.Checked = true;
            this.ChkBoxInnerLength.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkBoxInnerLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkBoxInnerLength.Location = new System.Drawing.Point(15, 19);
            this.ChkBoxInnerLength.Name = "ChkBoxInnerLength";
            this.ChkBoxInnerLength.Size = new System.Drawing.Size(95, 19);
            this.ChkBoxInnerLength.TabIndex = 452;
            this.ChkBoxInnerLength.Text = "Inner Length";
            this.ChkBoxInnerLength.UseVisualStyleBackColor = true;
            this.ChkBoxInnerLength.CheckedChanged += new System.EventHandler(this.ChkBoxInnerLength_CheckedChanged);
            // 
            // btnInnerLengthChipLengthUnit
            // 
            this.btnInnerLengthChipLengthUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInnerLengthChipLengthUnit.Location = new System.Drawing.Point(181, 62);
            this.btnInnerLengthChipLengthUnit.Name = "btnInnerLengthChipLengthUnit";
            this.btnInnerLengthChipLengthUnit.Size = new System.Drawing.Size(33, 20);
            this.btnInnerLengthChipLengthUnit.TabIndex = 460;
            this.btnInnerLengthChipLengthUnit.Text = "μm";
            this.btnInnerLengthChipLengthUnit.UseVisualStyleBackColor = true;
            this.btnInnerLengthChipLengthUnit.Click += new System.EventHandler(this.btnInnerLengthChipLengthUnit_Click);
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLength.ForeColor = System.Drawing.Color.Black;
            this.lblLength.Location = new System.Drawing.Point(22, 64);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(88, 15);
            this.lblLength.TabIndex = 459;
            this.lblLength.Text = "Accum. Length\r\n";
            // 
            // txbInnerLengthMinChipLength
            // 
            this.txbInnerLengthMinChipLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbInnerLengthMinChipLength.Location = new System.Drawing.Point(117, 62);
            this.txbInnerLengthMinChipLength.Name = "txbInnerLengthMinChipLength";
            this.txbInnerLengthMinChipLength.Size = new System.Drawing.Size(60, 21);
            this.txbInnerLengthMinChipLength.TabIndex = 458;
            this.txbInnerLengthMinChipLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbInnerLengthMinChipLength.TextChanged += new System.EventHandler(this.txbInnerLengthMinChipLength_TextChanged);
            // 
            // btnInnerLengthChipDepthUnit
            // 
            this.btnInnerLengthChipDepthUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInnerLengthChipDepthUnit.Location = new System.Drawing.Point(181, 40);
            this.btnInnerLengthChipDepthUnit.Name = "btnInnerLengthChipDepthUnit";
            this.btnInnerLengthChipDepthUnit.Size = new System.Drawing.Size(33, 20);
            this.btnInnerLengthChipDepthUnit.TabIndex = 457;
            this.btnInnerLengthChipDepthUnit.Text = "μm";
            this.btnInnerLengthChipDepthUnit.UseVisualStyleBackColor = true;
            this.btnInnerLengthChipDepthUnit.Click += new System.EventHandler(this.btnInnerLengthChipDepthUnit_Click);
            // 
            // lblDepth
            // 
            this.lblDepth.AutoSize = true;
            this.lblDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDepth.ForeColor = System.Drawing.Color.Black;
            this.lblDepth.Location = new System.Drawing.Point(70, 43);
            this.lblDepth.Name = "lblDepth";
            this.lblDepth.Size = new System.Drawing.Size(40, 15);
            this.lblDepth.TabIndex = 456;
            this.lblDepth.Text = "Depth\r\n";
            // 
            // txbInnerLengthMinChipDepth
            // 
            this.txbInnerLengthMinChipDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbInnerLengthMinChipDepth.Location = new System.Drawing.Point(117, 40);
            this.txbInnerLengthMinChipDepth.Name = "txbInnerLengthMinChipDepth";
            this.txbInnerLengthMinChipDepth.Size = new System.Drawing.Size(60, 21);
            this.txbInnerLengthMinChipDepth.TabIndex = 455;
            this.txbInnerLengthMinChipDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbInnerLengthMinChipDepth.TextChanged += new System.EventHandler(this.txbInnerLengthMinChipDepth_TextChanged);
            // 
            // TouchBorderFailChbBx
            // 
            this.TouchBorderFailChbBx.AutoSize = true;
            this.TouchBorderFailChbBx.Checked = true;
            this.TouchBorderFailChbBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TouchBorderFailChbBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TouchBorderFailChbBx.Location = new System.Drawing.Point(12, 154);
            this.TouchBorderFailChbBx.Name = "TouchBorderFailChbBx";
            this.TouchBorderFailChbBx.Size = new System.Drawing.Size(160, 20);
            this.TouchBorderFailChbBx.TabIndex = 444;
            this.TouchBorderFailChbBx.Text = "Touch ROI Border Fail";
            this.TouchBorderFailChbBx.UseVisualStyleBackColor = true;
            this.TouchBorderFailChbBx.CheckedChanged += new System.EventHandler(this.TouchBorderFailChbBx_CheckedChanged);
            // 
            // ChipSettingLogicBtn
            // 
            this.ChipSettingLogicBtn.Location = new System.Drawing.Point(78, 51);
            this.ChipSettingLogicBtn.Name = "ChipSettingLogicBtn";
            this.ChipSettingLogicBtn.Size = new System.Drawing.Size(46, 23);
            this.ChipSettingLogicBtn.TabIndex = 443;
            this.ChipSettingLogicBtn.Text = "AND";
            this.ChipSettingLogicBtn.UseVisualStyleBackColor = true;
            this.ChipSettingLogicBtn.Click += new System.EventHandler(this.ChipSettingLogicBtn_Click);
            // 
            // BackSideLengthChkBx
            // 
            this.BackSideLengthChkBx.AutoSize = true;
            this.BackSideLengthChkBx.Checked = true;
            this.BackSideLengthChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BackSideLengthChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideLengthChkBx.Location = new System.Drawing.Point(12, 68);
            this.BackSideLengthChkBx.Name = "BackSideLengthChkBx";
            this.BackSideLengthChkBx.Size = new System.Drawing.Size(67, 20);
            this.BackSideLengthChkBx.TabIndex = 393;
            this.BackSideLengthChkBx.Text = "Length";
            this.BackSideLengthChkBx.UseVisualStyleBackColor = true;
            this.BackSideLengthChkBx.CheckedChanged += new System.EventHandler(this.BackSideLengthChkBx_CheckedChanged);
            // 
            // BackSideWidthChkBx
            // 
            this.BackSideWidthChkBx.AutoSize = true;
            this.BackSideWidthChkBx.Checked = true;
            this.BackSideWidthChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BackSideWidthChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideWidthChkBx.Location = new System.Drawing.Point(12, 41);
            this.BackSideWidthChkBx.Name = "BackSideWidthChkBx";
            this.BackSideWidthChkBx.Size = new System.Drawing.Size(61, 20);
            this.BackSideWidthChkBx.TabIndex = 394;
            this.BackSideWidthChkBx.Text = "Width";
            this.BackSideWidthChkBx.UseVisualStyleBackColor = true;
            this.BackSideWidthChkBx.CheckedChanged += new System.EventHandler(this.BackSideWidthChkBx_CheckedChanged);
            // 
            // ShowAdvanceSettingsBtn
            // 
            this.ShowAdvanceSettingsBtn.Location = new System.Drawing.Point(30, 125);
            this.ShowAdvanceSettingsBtn.Name = "ShowAdvanceSettingsBtn";
            this.ShowAdvanceSettingsBtn.Size = new System.Drawing.Size(176, 25);
            this.ShowAdvanceSettingsBtn.TabIndex = 442;
            this.ShowAdvanceSettingsBtn.Text = "Show Advance Settings";
            this.ShowAdvanceSettingsBtn.UseVisualStyleBackColor = true;
            this.ShowAdvanceSettingsBtn.Click += new System.EventHandler(this.ShowAdvanceSettingsBtn_Click);
            // 
            // BackSideWidthTextBx
            // 
            this.BackSideWidthTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideWidthTextBx.Location = new System.Drawing.Point(130, 41);
            this.BackSideWidthTextBx.Name = "BackSideWidthTextBx";
            this.BackSideWidthTextBx.Size = new System.Drawing.Size(60, 22);
            this.BackSideWidthTextBx.TabIndex = 386;
            this.BackSideWidthTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BackSideWidthTextBx.TextChanged += new System.EventHandler(this.BackSideWidthTextBx_TextChanged);
            // 
            // BackSideAccLengthModeBtn
            // 
            this.BackSideAccLengthModeBtn.Location = new System.Drawing.Point(191, 91);
            this.BackSideAccLengthModeBtn.Name = "BackSideAccLengthModeBtn";
            this.BackSideAccLengthModeBtn.Size = new System.Drawing.Size(43, 23);
            this.BackSideAccLengthModeBtn.TabIndex = 441;
            this.BackSideAccLengthModeBtn.Text = "%";
            this.BackSideAccLengthModeBtn.UseVisualStyleBackColor = true;
            this.BackSideAccLengthModeBtn.Click += new System.EventHandler(this.BackSideAccLengthModeBtn_Click);
            // 
            // BackSideWidthModeBtn
            // 
            this.BackSideWidthModeBtn.Location = new System.Drawing.Point(191, 41);
            this.BackSideWidthModeBtn.Name = "BackSideWidthModeBtn";
            this.BackSideWidthModeBtn.Size = new System.Drawing.Size(43, 23);
            this.BackSideWidthModeBtn.TabIndex = 436;
            this.BackSideWidthModeBtn.Text = "μm";
            this.BackSideWidthModeBtn.UseVisualStyleBackColor = true;
            this.BackSideWidthModeBtn.Click += new System.EventHandler(this.BackSideWidthModeBtn_Click);
            // 
            // BackSideAreaModeBtn
            // 
            this.BackSideAreaModeBtn.Location = new System.Drawing.Point(191, 16);
            this.BackSideAreaModeBtn.Name = "BackSideAreaModeBtn";
            this.BackSideAreaModeBtn.Size = new System.Drawing.Size(43, 23);
            this.BackSideAreaModeBtn.TabIndex = 435;
            this.BackSideAreaModeBtn.Text = "μm²";
            this.BackSideAreaModeBtn.UseVisualStyleBackColor = true;
            this.BackSideAreaModeBtn.Click += new System.EventHandler(this.BackSideAreaModeBtn_Click);
            // 
            // BackSideLengthTextBx
            // 
            this.BackSideLengthTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideLengthTextBx.Location = new System.Drawing.Point(130, 66);
            this.BackSideLengthTextBx.Name = "BackSideLengthTextBx";
            this.BackSideLengthTextBx.Size = new System.Drawing.Size(60, 22);
            this.BackSideLengthTextBx.TabIndex = 390;
            this.BackSideLengthTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BackSideLengthTextBx.TextChanged += new System.EventHandler(this.BackSideLengthTextBx_TextChanged);
            // 
            // label197
            // 
            this.label197.AutoSize = true;
            this.label197.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label197.Location = new System.Drawing.Point(17, 309);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size(103, 16);
            this.label197.TabIndex = 422;
            this.label197.Text = "Right Threshold";
            // 
            // BackSideLengthModeBtn
            // 
            this.BackSideLengthModeBtn.Location = new System.Drawing.Point(191, 66);
            this.BackSideLengthModeBtn.Name = "BackSideLengthModeBtn";
            this.BackSideLengthModeBtn.Size = new System.Drawing.Size(43, 23);
            this.BackSideLengthModeBtn.TabIndex = 437;
            this.BackSideLengthModeBtn.Text = "μm";
            this.BackSideLengthModeBtn.UseVisualStyleBackColor = true;
            this.BackSideLengthModeBtn.Click += new System.EventHandler(this.BackSideLengthModeBtn_Click);
            // 
            // BackSideRightThresholdTextBx
            // 
            this.BackSideRightThresholdTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideRightThresholdTextBx.Location = new System.Drawing.Point(133, 307);
            this.BackSideRightThresholdTextBx.Name = "BackSideRightThresholdTextBx";
            this.BackSideRightThresholdTextBx.Size = new System.Drawing.Size(60, 22);
            this.BackSideRightThresholdTextBx.TabIndex = 423;
            this.BackSideRightThresholdTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BackSideRightThresholdTextBx.TextChanged += new System.EventHandler(this.BackSideRightThresholdTextBx_TextChanged);
            // 
            // BackSideRightThresholdSlider
            // 
            this.BackSideRightThresholdSlider.AutoSize = false;
            this.BackSideRightThresholdSlider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.BackSideRightThresholdSlider.LargeChange = 25;
            this.BackSideRightThresholdSlider.Location = new System.Drawing.Point(15, 329);
            this.BackSideRightThresholdSlider.Maximum = 255;
            this.BackSideRightThresholdSlider.Name = "BackSideRightThresholdSlider";
            this.BackSideRightThresholdSlider.Size = new System.Drawing.Size(200, 19);
            this.BackSideRightThresholdSlider.TabIndex = 424;
            this.BackSideRightThresholdSlider.TickFrequency = 20;
            this.BackSideRightThresholdSlider.Value = 140;
            this.BackSideRightThresholdSlider.Scroll += new System.EventHandler(this.BackSideRightThresholdSlider_Scroll);
            // 
            // label198
            // 
            this.label198.AutoSize = true;
            this.label198.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label198.Location = new System.Drawing.Point(18, 264);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(93, 16);
            this.label198.TabIndex = 419;
            this.label198.Text = "Left Threshold";
            // 
            // BackSideLeftThresholdTextBx
            // 
            this.BackSideLeftThresholdTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideLeftThresholdTextBx.Location = new System.Drawing.Point(133, 261);
            this.BackSideLeftThresholdTextBx.Name = "BackSideLeftThresholdTextBx";
            this.BackSideLeftThresholdTextBx.Size = new System.Drawing.Size(60, 22);
            this.BackSideLeftThresholdTextBx.TabIndex = 420;
            this.BackSideLeftThresholdTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BackSideLeftThresholdTextBx.TextChanged += new System.EventHandler(this.BackSideLeftThresholdTextBx_TextChanged);
            // 
            // BackSideLeftThresholdSlider
            // 
            this.BackSideLeftThresholdSlider.AutoSize = false;
            this.BackSideLeftThresholdSlider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.BackSideLeftThresholdSlider.LargeChange = 25;
            this.BackSideLeftThresholdSlider.Location = new System.Drawing.Point(14, 284);
            this.BackSideLeftThresholdSlider.Maximum = 255;
            this.BackSideLeftThresholdSlider.Name = "BackSideLeftThresholdSlider";
            this.BackSideLeftThresholdSlider.Size = new System.Drawing.Size(200, 19);
            this.BackSideLeftThresholdSlider.TabIndex = 421;
            this.BackSideLeftThresholdSlider.TickFrequency = 20;
            this.BackSideLeftThresholdSlider.Value = 140;
            this.BackSideLeftThresholdSlider.Scroll += new System.EventHandler(this.BackSideLeftThresholdSlider_Scroll);
            // 
            // label192
            // 
            this.label192.AutoSize = true;
            this.label192.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label192.Location = new System.Drawing.Point(16, 219);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(114, 16);
            this.label192.TabIndex = 407;
            this.label192.Text = "Bottom Threshold";
            // 
            // BackSideBottomThresholdTextBx
            // 
            this.BackSideBottomThresholdTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideBottomThresholdTextBx.Location = new System.Drawing.Point(133, 217);
            this.BackSideBottomThresholdTextBx.Name = "BackSideBottomThresholdTextBx";
            this.BackSideBottomThresholdTextBx.Size = new System.Drawing.Size(60, 22);
            this.BackSideBottomThresholdTextBx.TabIndex = 408;
            this.BackSideBottomThresholdTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BackSideBottomThresholdTextBx.TextChanged += new System.EventHandler(this.BackSideBottomThresholdTextBx_TextChanged);
            // 
            // BackSideBottomThresholdSlider
            // 
            this.BackSideBottomThresholdSlider.AutoSize = false;
            this.BackSideBottomThresholdSlider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.BackSideBottomThresholdSlider.LargeChange = 25;
            this.BackSideBottomThresholdSlider.Location = new System.Drawing.Point(16, 239);
            this.BackSideBottomThresholdSlider.Maximum = 255;
            this.BackSideBottomThresholdSlider.Name = "BackSideBottomThresholdSlider";
            this.BackSideBottomThresholdSlider.Size = new System.Drawing.Size(200, 19);
            this.BackSideBottomThresholdSlider.TabIndex = 409;
            this.BackSideBottomThresholdSlider.TickFrequency = 20;
            this.BackSideBottomThresholdSlider.Value = 140;
            this.BackSideBottomThresholdSlider.Scroll += new System.EventHandler(this.BackSideBottomThresholdSlider_Scroll);
            // 
            // label193
            // 
            this.label193.AutoSize = true;
            this.label193.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label193.Location = new System.Drawing.Point(17, 175);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(97, 16);
            this.label193.TabIndex = 404;
            this.label193.Text = "Top Threshold";
            // 
            // BackSideTopThresholdTextBx
            // 
            this.BackSideTopThresholdTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideTopThresholdTextBx.Location = new System.Drawing.Point(133, 172);
            this.BackSideTopThresholdTextBx.Name = "BackSideTopThresholdTextBx";
            this.BackSideTopThresholdTextBx.Size = new System.Drawing.Size(60, 22);
            this.BackSideTopThresholdTextBx.TabIndex = 405;
            this.BackSideTopThresholdTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BackSideTopThresholdTextBx.TextChanged += new System.EventHandler(this.BackSideTopThresholdTextBx_TextChanged);
            // 
            // BackSideTopThresholdSlider
            // 
            this.BackSideTopThresholdSlider.AutoSize = false;
            this.BackSideTopThresholdSlider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.BackSideTopThresholdSlider.LargeChange = 25;
            this.BackSideTopThresholdSlider.Location = new System.Drawing.Point(15, 195);
            this.BackSideTopThresholdSlider.Maximum = 255;
            this.BackSideTopThresholdSlider.Name = "BackSideTopThresholdSlider";
            this.BackSideTopThresholdSlider.Size = new System.Drawing.Size(200, 19);
            this.BackSideTopThresholdSlider.TabIndex = 406;
            this.BackSideTopThresholdSlider.TickFrequency = 20;
            this.BackSideTopThresholdSlider.Value = 140;
            this.BackSideTopThresholdSlider.Scroll += new System.EventHandler(this.BackSideTopThresholdSlider_Scroll);
            // 
            // BackSideAreaChkBx
            // 
            this.BackSideAreaChkBx.AutoSize = true;
            this.BackSideAreaChkBx.Checked = true;
            this.BackSideAreaChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BackSideAreaChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideAreaChkBx.Location = new System.Drawing.Point(12, 16);
            this.BackSideAreaChkBx.Name = "BackSideAreaChkBx";
            this.BackSideAreaChkBx.Size = new System.Drawing.Size(56, 20);
            this.BackSideAreaChkBx.TabIndex = 392;
            this.BackSideAreaChkBx.Text = "Area";
            this.BackSideAreaChkBx.UseVisualStyleBackColor = true;
            this.BackSideAreaChkBx.CheckedChanged += new System.EventHandler(this.BackSideAreaChkBx_CheckedChanged);
            // 
            // BackSideAccLengthTextBx
            // 
            this.BackSideAccLengthTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideAccLengthTextBx.Location = new System.Drawing.Point(130, 90);
            this.BackSideAccLengthTextBx.Name = "BackSideAccLengthTextBx";
            this.BackSideAccLengthTextBx.Size = new System.Drawing.Size(61, 22);
            this.BackSideAccLengthTextBx.TabIndex = 396;
            this.BackSideAccLengthTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BackSideAccLengthTextBx.TextChanged += new System.EventHandler(this.BackSideAccLengthTextBx_TextChanged);
            // 
            // BackSideAccLengthChkBx
            // 
            this.BackSideAccLengthChkBx.AutoSize = true;
            this.BackSideAccLengthChkBx.Checked = true;
            this.BackSideAccLengthChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.BackSideAccLengthChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideAccLengthChkBx.Location = new System.Drawing.Point(12, 85);
            this.BackSideAccLengthChkBx.Name = "BackSideAccLengthChkBx";
            this.BackSideAccLengthChkBx.Size = new System.Drawing.Size(108, 36);
            this.BackSideAccLengthChkBx.TabIndex = 395;
            this.BackSideAccLengthChkBx.Text = "Accumulated \r\nChip Length\r\n";
            this.BackSideAccLengthChkBx.UseVisualStyleBackColor = true;
            this.BackSideAccLengthChkBx.CheckedChanged += new System.EventHandler(this.BackSideAccLengthChkBx_CheckedChanged);
            // 
            // BackSideAreaTextBx
            // 
            this.BackSideAreaTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackSideAreaTextBx.Location = new System.Drawing.Point(130, 16);
            this.BackSideAreaTextBx.Name = "BackSideAreaTextBx";
            this.BackSideAreaTextBx.Size = new System.Drawing.Size(60, 22);
            this.BackSideAreaTextBx.TabIndex = 387;
            this.BackSideAreaTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BackSideAreaTextBx.TextChanged += new System.EventHandler(this.BackSideAreaTextBx_TextChanged);
            // 
            // SideWallAdvanceAreaModeBtn
            // 
            this.SideWallAdvanceAreaModeBtn.Location = new System.Drawing.Point(187, 44);
            this.SideWallAdvanceAreaModeBtn.Name = "SideWallAdvanceAreaModeBtn";
            this.SideWallAdvanceAreaModeBtn.Size = new System.Drawing.Size(43, 23);
            this.SideWallAdvanceAreaModeBtn.TabIndex = 440;
            this.SideWallAdvanceAreaModeBtn.Text = "μm²";
            this.SideWallAdvanceAreaModeBtn.UseVisualStyleBackColor = true;
            this.SideWallAdvanceAreaModeBtn.Click += new System.EventHandler(this.SideWallAdvanceAreaModeBtn_Click);
            // 
            // SideWallAdvanceLengthModeBtn
            // 
            this.SideWallAdvanceLengthModeBtn.Location = new System.Drawing.Point(187, 94);
            this.SideWallAdvanceLengthModeBtn.Name = "SideWallAdvanceLengthModeBtn";
            this.SideWallAdvanceLengthModeBtn.Size = new System.Drawing.Size(43, 23);
            this.SideWallAdvanceLengthModeBtn.TabIndex = 438;
            this.SideWallAdvanceLengthModeBtn.Text = "μm";
            this.SideWallAdvanceLengthModeBtn.UseVisualStyleBackColor = true;
            this.SideWallAdvanceLengthModeBtn.Click += new System.EventHandler(this.SideWallAdvanceLengthModeBtn_Click);
            // 
            // SideWallAdvanceWidthModeBtn
            // 
            this.SideWallAdvanceWidthModeBtn.Location = new System.Drawing.Point(187, 68);
            this.SideWallAdvanceWidthModeBtn.Name = "SideWallAdvanceWidthModeBtn";
            this.SideWallAdvanceWidthModeBtn.Size = new System.Drawing.Size(43, 23);
            this.SideWallAdvanceWidthModeBtn.TabIndex = 439;
            this.SideWallAdvanceWidthModeBtn.Text = "μm";
            this.SideWallAdvanceWidthModeBtn.UseVisualStyleBackColor = true;
            this.SideWallAdvanceWidthModeBtn.Click += new System.EventHandler(this.SideWallAdvanceWidthModeBtn_Click);
            // 
            // SideWallAdvanceAreaChkBx
            // 
            this.SideWallAdvanceAreaChkBx.AutoSize = true;
            this.SideWallAdvanceAreaChkBx.Checked = true;
            this.SideWallAdvanceAreaChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SideWallAdvanceAreaChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SideWallAdvanceAreaChkBx.Location = new System.Drawing.Point(6, 44);
            this.SideWallAdvanceAreaChkBx.Name = "SideWallAdvanceAreaChkBx";
            this.SideWallAdvanceAreaChkBx.Size = new System.Drawing.Size(120, 20);
            this.SideWallAdvanceAreaChkBx.TabIndex = 432;
            this.SideWallAdvanceAreaChkBx.Text = "Advancce Area";
            this.SideWallAdvanceAreaChkBx.UseVisualStyleBackColor = true;
            this.SideWallAdvanceAreaChkBx.CheckedChanged += new System.EventHandler(this.SideWallAdvanceAreaChkBx_CheckedChanged);
            // 
            // SideWallAdvanceLengthTextBx
            // 
            this.SideWallAdvanceLengthTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SideWallAdvanceLengthTextBx.Location = new System.Drawing.Point(129, 94);
            this.SideWallAdvanceLengthTextBx.Name = "SideWallAdvanceLengthTextBx";
            this.SideWallAdvanceLengthTextBx.Size = new System.Drawing.Size(57, 22);
            this.SideWallAdvanceLengthTextBx.TabIndex = 430;
            this.SideWallAdvanceLengthTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SideWallAdvanceLengthTextBx.TextChanged += new System.EventHandler(this.SideWallAdvanceLengthTextBx_TextChanged);
            // 
            // SideWallAdvanceWidthTextBx
            // 
            this.SideWallAdvanceWidthTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SideWallAdvanceWidthTextBx.Location = new System.Drawing.Point(129, 69);
            this.SideWallAdvanceWidthTextBx.Name = "SideWallAdvanceWidthTextBx";
            this.SideWallAdvanceWidthTextBx.Size = new System.Drawing.Size(58, 22);
            this.SideWallAdvanceWidthTextBx.TabIndex = 426;
            this.SideWallAdvanceWidthTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SideWallAdvanceWidthTextBx.TextChanged += new System.EventHandler(this.SideWallAdvanceWidthTextBx_TextChanged);
            // 
            // SideWallAdvanceAreaTextBx
            // 
            this.SideWallAdvanceAreaTextBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SideWallAdvanceAreaTextBx.Location = new System.Drawing.Point(129, 44);
            this.SideWallAdvanceAreaTextBx.Name = "SideWallAdvanceAreaTextBx";
            this.SideWallAdvanceAreaTextBx.Size = new System.Drawing.Size(58, 22);
            this.SideWallAdvanceAreaTextBx.TabIndex = 427;
            this.SideWallAdvanceAreaTextBx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SideWallAdvanceAreaTextBx.TextChanged += new System.EventHandler(this.SideWallAdvanceAreaTextBx_TextChanged);
            // 
            // SideWallAdvanceWidthChkBx
            // 
            this.SideWallAdvanceWidthChkBx.AutoSize = true;
            this.SideWallAdvanceWidthChkBx.Checked = true;
            this.SideWallAdvanceWidthChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SideWallAdvanceWidthChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SideWallAdvanceWidthChkBx.Location = new System.Drawing.Point(6, 71);
            this.SideWallAdvanceWidthChkBx.Name = "SideWallAdvanceWidthChkBx";
            this.SideWallAdvanceWidthChkBx.Size = new System.Drawing.Size(118, 20);
            this.SideWallAdvanceWidthChkBx.TabIndex = 434;
            this.SideWallAdvanceWidthChkBx.Text = "Advance Width";
            this.SideWallAdvanceWidthChkBx.UseVisualStyleBackColor = true;
            this.SideWallAdvanceWidthChkBx.CheckedChanged += new System.EventHandler(this.SideWallAdvanceWidthChkBx_CheckedChanged);
            // 
            // SideWallAdvanceLengthChkBx
            // 
            this.SideWallAdvanceLengthChkBx.AutoSize = true;
            this.SideWallAdvanceLengthChkBx.Checked = true;
            this.SideWallAdvanceLengthChkBx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SideWallAdvanceLengthChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SideWallAdvanceLengthChkBx.Location = new System.Drawing.Point(6, 96);
            this.SideWallAdvanceLengthChkBx.Name = "SideWallAdvanceLengthChkBx";
            this.SideWallAdvanceLengthChkBx.Size = new System.Drawing.Size(124, 20);
            this.SideWallAdvanceLengthChkBx.TabIndex = 433;
            this.SideWallAdvanceLengthChkBx.Text = "Advance Length";
            this.SideWallAdvanceLengthChkBx.UseVisualStyleBackColor = true;
            this.SideWallAdvanceLengthChkBx.CheckedChanged += new System.EventHandler(this.SideWallAdvanceLengthChkBx_CheckedChanged);
            // 
            // EnableBackSideAdSetting
            // 
            this.EnableBackSideAdSetting.AutoSize = true;
            this.EnableBackSideAdSetting.Location = new System.Drawing.Point(6, 21);
            this.EnableBackSideAdSetting.Name = "EnableBackSideAdSetting";
            this.EnableBackSideAdSetting.Size = new System.Drawing.Size(181, 20);
            this.EnableBackSideAdSetting.TabIndex = 425;
            this.EnableBackSideAdSetting.Text = "Enable Advance Settings ";
            this.EnableBackSideAdSetting.UseVisualStyleBackColor = true;
            this.EnableBackSideAdSetting.CheckedChanged += new System.EventHandler(this.EnableBackSideAdSetting_CheckedChanged);
            // 
            // gbAdvanceSetting
            // 
            this.gbAdvanceSetting.Controls.Add(this.EnableBackSideAdSetting);
            this.gbAdvanceSetting.Controls.Add(this.SideWallAdvanceAreaModeBtn);
            this.gbAdvanceSetting.Controls.Add(this.SideWallAdvanceLengthChkBx);
            this.gbAdvanceSetting.Controls.Add(this.SideWallAdvanceLengthModeBtn);
            this.gbAdvanceSetting.Controls.Add(this.SideWallAdvanceWidthChkBx);
            this.gbAdvanceSetting.Controls.Add(this.SideWallAdvanceWidthModeBtn);
            this.gbAdvanceSetting.Controls.Add(this.SideWallAdvanceAreaTextBx);
            this.gbAdvanceSetting.Controls.Add(this.SideWallAdvanceWidthTextBx);
            this.gbAdvanceSetting.Controls.Add(this.SideWallAdvanceLengthTextBx);
            this.gbAdvanceSetting.Controls.Add(this.SideWallAdvanceAreaChkBx);
            this.gbAdvanceSetting.Location = new System.Drawing.Point(10, 6);
            this.gbAdvanceSetting.Name = "gbAdvanceSetting";
            this.gbAdvanceSetting.Size = new System.Drawing.Size(237, 120);
            this.gbAdvanceSetting.TabIndex = 442;
            this.gbAdvanceSetting.TabStop = false;
            this.gbAdvanceSetting.Text = "Independent Chip LR Edge Settings";
            // 
            // BackSideUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.gbAdvanceSetting);
            this.Controls.Add(this.SideWallChipLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "BackSideUserControl";
            this.Size = new System.Drawing.Size(260, 445);
            this.SideWallChipLabel.ResumeLayout(false);
            this.SideWallChipLabel.PerformLayout();
            this.gbInnerLength.ResumeLayout(false);
            this.gbInnerLength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BackSideRightThresholdSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackSideLeftThresholdSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackSideBottomThresholdSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackSideTopThresholdSlider)).EndInit();
            this.gbAdvanceSetting.ResumeLayout(false);
            this.gbAdvanceSetting.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region private member
        private System.Windows.Forms.GroupBox SideWallChipLabel;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.TextBox BackSideRightThresholdTextBx;
        private System.Windows.Forms.TrackBar BackSideRightThresholdSlider;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.TextBox BackSideLeftThresholdTextBx;
        private System.Windows.Forms.TrackBar BackSideLeftThresholdSlider;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.TextBox BackSideBottomThresholdTextBx;
        private System.Windows.Forms.TrackBar BackSideBottomThresholdSlider;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.TextBox BackSideTopThresholdTextBx;
        private System.Windows.Forms.TrackBar BackSideTopThresholdSlider;
        private System.Windows.Forms.CheckBox BackSideAreaChkBx;
        private System.Windows.Forms.TextBox BackSideLengthTextBx;
        private System.Windows.Forms.TextBox BackSideAccLengthTextBx;
        private System.Windows.Forms.TextBox BackSideWidthTextBx;
        private System.Windows.Forms.CheckBox BackSideAccLengthChkBx;
        private System.Windows.Forms.TextBox BackSideAreaTextBx;
        private System.Windows.Forms.CheckBox BackSideWidthChkBx;
        private System.Windows.Forms.CheckBox BackSideLengthChkBx;
        private System.Windows.Forms.CheckBox SideWallAdvanceAreaChkBx;
        private System.Windows.Forms.TextBox SideWallAdvanceLengthTextBx;
        private System.Windows.Forms.TextBox SideWallAdvanceWidthTextBx;
        private System.Windows.Forms.TextBox SideWallAdvanceAreaTextBx;
        private System.Windows.Forms.CheckBox SideWallAdvanceWidthChkBx;
        private System.Windows.Forms.CheckBox SideWallAdvanceLengthChkBx;
        private System.Windows.Forms.CheckBox EnableBackSideAdSetting;
        private System.Windows.Forms.Button BackSideAccLengthModeBtn;
        private System.Windows.Forms.Button SideWallAdvanceAreaModeBtn;
        private System.Windows.Forms.Button SideWallAdvanceLengthModeBtn;
        private System.Windows.Forms.Button SideWallAdvanceWidthModeBtn;
        private System.Windows.Forms.Button BackSideWidthModeBtn;
        private System.Windows.Forms.Button BackSideAreaModeBtn;
        private System.Windows.Forms.Button BackSideLengthModeBtn;
        private System.Windows.Forms.Button ChipSettingLogicBtn;
        private System.Windows.Forms.Button ShowAdvanceSettingsBtn;
        private System.Windows.Forms.GroupBox gbAdvanceSetting;
        private System.Windows.Forms.CheckBox TouchBorderFailChbBx;
        private System.Windows.Forms.GroupBox gbInnerLength;
        private System.Windows.Forms.TextBox txbInnerLengthCompensation;
        private SRMControl.SRMButton btnInnerLengthCompUnit;
        private System.Windows.Forms.CheckBox ChkBoxInnerLength;
        private SRMControl.SRMButton btnInnerLengthChipLengthUnit;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.TextBox txbInnerLengthMinChipLength;
        private SRMControl.SRMButton btnInnerLengthChipDepthUnit;
        private System.Windows.Forms.Label lblDepth;
        private System.Windows.Forms.TextBox txbInnerLengthMinChipDepth;
        #endregion
    }//=== end class BackSideUserControl ===//
}//=== end namespace PRT ==//
