/*
 * Lays out the chip, contamination and settings controls, nests them in group boxes and hooks up
 * their handlers.
 */
using System.Drawing;
using System.Windows.Forms;

// ==============================
// PRT.PRTForm.InitializeComponentPart2.cs 클래스
//  폼을 처음 초기화 할때 컨트롤 배치
//  - vs디자이너 편집 물림을 방지하기 위해서 인위적으로 분리 생성함.
// ============================== 
namespace BRITETO
{
    public partial class PRTForm
    {
        /// <summary>
        /// Only sets properties, so each control used here must already exist before this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.ChipOutThresholdTB.Name = "ChipOutThresholdTB";
            this.ChipOutThresholdTB.Size = new System.Drawing.Size(200, 31);
            this.ChipOutThresholdTB.TabIndex = 138;
            this.ChipOutThresholdTB.TickFrequency = 20;
            this.ChipOutThresholdTB.Value = 140;
            this.ChipOutThresholdTB.Scroll += new System.EventHandler(this.ChipOutThresholdTB_Scroll);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label54.Location = new System.Drawing.Point(3, 72);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(122, 16);
            this.label54.TabIndex = 137;
            this.label54.Text = "Chip Out Threshold";
            // 
            // ChipOutThresholdTxtBox
            // 
            this.ChipOutThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ChipOutThresholdTxtBox.Location = new System.Drawing.Point(129, 69);
            this.ChipOutThresholdTxtBox.Name = "ChipOutThresholdTxtBox";
            this.ChipOutThresholdTxtBox.Size = new System.Drawing.Size(60, 22);
            this.ChipOutThresholdTxtBox.TabIndex = 136;
            this.ChipOutThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ChipOutThresholdTxtBox.TextChanged += new System.EventHandler(this.ChipOutThresholdTxtBox_TextChanged);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label53.Location = new System.Drawing.Point(4, 46);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(124, 16);
            this.label53.TabIndex = 128;
            this.label53.Text = "ROI Compensation ";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label52.Location = new System.Drawing.Point(192, 46);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(26, 16);
            this.label52.TabIndex = 129;
            this.label52.Text = "μm";
            // 
            // ChipOutCompensationTxtBox
            // 
            this.ChipOutCompensationTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ChipOutCompensationTxtBox.Location = new System.Drawing.Point(129, 43);
            this.ChipOutCompensationTxtBox.Name = "ChipOutCompensationTxtBox";
            this.ChipOutCompensationTxtBox.Size = new System.Drawing.Size(60, 22);
            this.ChipOutCompensationTxtBox.TabIndex = 127;
            this.ChipOutCompensationTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ChipOutCompensationTxtBox.TextChanged += new System.EventHandler(this.ChipOutCompensationTxtBox_TextChanged);
            // 
            // btnChipping
            // 
            this.btnChipping.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.btnChipping.Location = new System.Drawing.Point(19, 512);
            this.btnChipping.Name = "btnChipping";
            this.btnChipping.Size = new System.Drawing.Size(68, 29);
            this.btnChipping.TabIndex = 477;
            this.btnChipping.Text = "Chipping";
            this.btnChipping.UseVisualStyleBackColor = true;
            this.btnChipping.Click += new System.EventHandler(this.btnChipping_Click_1);
            // 
            // BackChipSettingBtn
            // 
            this.BackChipSettingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.BackChipSettingBtn.Location = new System.Drawing.Point(94, 511);
            this.BackChipSettingBtn.Name = "BackChipSettingBtn";
            this.BackChipSettingBtn.Size = new System.Drawing.Size(75, 29);
            this.BackChipSettingBtn.TabIndex = 276;
            this.BackChipSettingBtn.Text = "Main";
            this.BackChipSettingBtn.UseVisualStyleBackColor = true;
            this.BackChipSettingBtn.Click += new System.EventHandler(this.BackChipSettingBtn_Click);
            // 
            // ChipSettingGB
            // 
            this.ChipSettingGB.Controls.Add(this.groupBox3);
            this.ChipSettingGB.Controls.Add(this.gbChipROIMethod);
            this.ChipSettingGB.Controls.Add(this.ChipThresholdTB);
            this.ChipSettingGB.Controls.Add(this.WhiteChipThresholdLbl);
            this.ChipSettingGB.Controls.Add(this.WhiteChipThresholdTxtBox);
            this.ChipSettingGB.Controls.Add(this.ChipThresholdLbl);
            this.ChipSettingGB.Controls.Add(this.ChipThresholdTxtBox);
            this.ChipSettingGB.Controls.Add(this.RedZoneChipChkBox);
            this.ChipSettingGB.Controls.Add(this.label26);
            this.ChipSettingGB.Controls.Add(this.ChipColorComboBox);
            this.ChipSettingGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ChipSettingGB.Location = new System.Drawing.Point(15, 2);
            this.ChipSettingGB.Name = "ChipSettingGB";
            this.ChipSettingGB.Size = new System.Drawing.Size(233, 501);
            this.ChipSettingGB.TabIndex = 142;
            this.ChipSettingGB.TabStop = false;
            this.ChipSettingGB.Text = "Chip In";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.IsCheckChipLengthChkBox);
            this.groupBox3.Controls.Add(this.InnerLengthCompensation);
            this.groupBox3.Controls.Add(this.InnerLengthChkBox);
            this.groupBox3.Controls.Add(this.BtnChipOrAnd);
            this.groupBox3.Controls.Add(this.label97);
            this.groupBox3.Controls.Add(this.txbMinChipAccumComp);
            this.groupBox3.Controls.Add(this.label98);
            this.groupBox3.Controls.Add(this.label44);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.txbMinChipAccumDepth);
            this.groupBox3.Controls.Add(this.IsCheckChipDepthChkBox);
            this.groupBox3.Controls.Add(this.txbMinChipAccum);
            this.groupBox3.Controls.Add(this.IsCheckChipAreaChkBox);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label92);
            this.groupBox3.Controls.Add(this.txbMinChipWidth);
            this.groupBox3.Controls.Add(this.IsCheckChipAccumChkBox);
            this.groupBox3.Controls.Add(this.label95);
            this.groupBox3.Controls.Add(this.txbMinChipLength);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.txbMinChipArea);
            this.groupBox3.Location = new System.Drawing.Point(6, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(222, 200);
            this.groupBox3.TabIndex = 394;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Chip In Method";
            // 
            // IsCheckChipLengthChkBox
            // 
            this.IsCheckChipLengthChkBox.AutoSize = true;
            this.IsCheckChipLengthChkBox.Checked = true;
            this.IsCheckChipLengthChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.IsCheckChipLengthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.IsCheckChipLengthChkBox.Location = new System.Drawing.Point(125, 23);
            this.IsCheckChipLengthChkBox.Name = "IsCheckChipLengthChkBox";
            this.IsCheckChipLengthChkBox.Size = new System.Drawing.Size(67, 20);
            this.IsCheckChipLengthChkBox.TabIndex = 389;
            this.IsCheckChipLengthChkBox.Text = "Length";
            this.IsCheckChipLengthChkBox.UseVisualStyleBackColor = true;
            this.IsCheckChipLengthChkBox.CheckedChanged += new System.EventHandler(this.IsCheckChipLengthChkBox_CheckedChanged);
            // 
            // InnerLengthCompensation
            // 
            this.InnerLengthCompensation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.InnerLengthCompensation.Location = new System.Drawing.Point(125, 175);
            this.InnerLengthCompensation.Name = "InnerLengthCompensation";
            this.InnerLengthCompensation.Size = new System.Drawing.Size(60, 22);
            this.InnerLengthCompensation.TabIndex = 408;
            this.InnerLengthCompensation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // InnerLengthChkBox
            // 
            this.InnerLengthChkBox.AutoSize = true;
            this.InnerLengthChkBox.Checked = true;
            this.InnerLengthChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.InnerLengthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.InnerLengthChkBox.Location = new System.Drawing.Point(14, 175);
            this.InnerLengthChkBox.Name = "InnerLengthChkBox";
            this.InnerLengthChkBox.Size = new System.Drawing.Size(99, 20);
            this.InnerLengthChkBox.TabIndex = 407;
            this.InnerLengthChkBox.Text = "Inner Length";
            this.InnerLengthChkBox.UseVisualStyleBackColor = true;
            this.InnerLengthChkBox.CheckedChanged += new System.EventHandler(this.InnerLengthChkBox_CheckedChanged);
            // 
            // BtnChipOrAnd
            // 
            this.BtnChipOrAnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.BtnChipOrAnd.Location = new System.Drawing.Point(73, 21);
            this.BtnChipOrAnd.Name = "BtnChipOrAnd";
            this.BtnChipOrAnd.Size = new System.Drawing.Size(43, 20);
            this.BtnChipOrAnd.TabIndex = 398;
            this.BtnChipOrAnd.Text = "AND";
            this.BtnChipOrAnd.UseVisualStyleBackColor = true;
            this.BtnChipOrAnd.Click += new System.EventHandler(this.BtnChipOrAnd_Click);
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label97.Location = new System.Drawing.Point(188, 153);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(22, 16);
            this.label97.TabIndex = 406;
            this.label97.Text = "px";
            // 
            // txbMinChipAccumComp
            // 
            this.txbMinChipAccumComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txbMinChipAccumComp.Location = new System.Drawing.Point(125, 149);
            this.txbMinChipAccumComp.Name = "txbMinChipAccumComp";
            this.txbMinChipAccumComp.Size = new System.Drawing.Size(60, 22);
            this.txbMinChipAccumComp.TabIndex = 405;
            this.txbMinChipAccumComp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label98.Location = new System.Drawing.Point(29, 151);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(95, 16);
            this.label98.TabIndex = 404;
            this.label98.Text = "Compensation";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label44.Location = new System.Drawing.Point(29, 128);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(44, 16);
            this.label44.TabIndex = 397;
            this.label44.Text = "Depth";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label29.Location = new System.Drawing.Point(188, 128);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(26, 16);
            this.label29.TabIndex = 396;
            this.label29.Text = "μm";
            // 
            // txbMinChipAccumDepth
            // 
            this.txbMinChipAccumDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txbMinChipAccumDepth.Location = new System.Drawing.Point(125, 124);
            this.txbMinChipAccumDepth.Name = "txbMinChipAccumDepth";
            this.txbMinChipAccumDepth.Size = new System.Drawing.Size(60, 22);
            this.txbMinChipAccumDepth.TabIndex = 395;
            this.txbMinChipAccumDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // IsCheckChipDepthChkBox
            // 
            this.IsCheckChipDepthChkBox.AutoSize = true;
            this.IsCheckChipDepthChkBox.Checked = true;
            this.IsCheckChipDepthChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.IsCheckChipDepthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.IsCheckChipDepthChkBox.Location = new System.Drawing.Point(14, 23);
            this.IsCheckChipDepthChkBox.Name = "IsCheckChipDepthChkBox";
            this.IsCheckChipDepthChkBox.Size = new System.Drawing.Size(63, 20);
            this.IsCheckChipDepthChkBox.TabIndex = 394;
            this.IsCheckChipDepthChkBox.Text = "Depth";
            this.IsCheckChipDepthChkBox.UseVisualStyleBackColor = true;
            this.IsCheckChipDepthChkBox.CheckedChanged += new System.EventHandler(this.IsCheckChipDepthChkBox_CheckedChanged);
            // 
            // txbMinChipAccum
            // 
            this.txbMinChipAccum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txbMinChipAccum.Location = new System.Drawing.Point(125, 97);
            this.txbMinChipAccum.Name = "txbMinChipAccum";
            this.txbMinChipAccum.Size = new System.Drawing.Size(60, 22);
            this.txbMinChipAccum.TabIndex = 392;
            this.txbMinChipAccum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // IsCheckChipAreaChkBox
            // 
            this.IsCheckChipAreaChkBox.AutoSize = true;
            this.IsCheckChipAreaChkBox.Checked = true;
            this.IsCheckChipAreaChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.IsCheckChipAreaChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.IsCheckChipAreaChkBox.Location = new System.Drawing.Point(14, 73);
            this.IsCheckChipAreaChkBox.Name = "IsCheckChipAreaChkBox";
            this.IsCheckChipAreaChkBox.Size = new System.Drawing.Size(56, 20);
            this.IsCheckChipAreaChkBox.TabIndex = 388;
            this.IsCheckChipAreaChkBox.Text = "Area";
            this.IsCheckChipAreaChkBox.UseVisualStyleBackColor = true;
            this.IsCheckChipAreaChkBox.CheckedChanged += new System.EventHandler(this.IsCheckChipAreaChkBox_CheckedChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label22.Location = new System.Drawing.Point(77, 47);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(26, 16);
            this.label22.TabIndex = 107;
            this.label22.Text = "μm";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label92.Location = new System.Drawing.Point(188, 102);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(20, 16);
            this.label92.TabIndex = 393;
            this.label92.Text = "%";
            // 
            // txbMinChipWidth
            // 
            this.txbMinChipWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txbMinChipWidth.Location = new System.Drawing.Point(14, 44);
            this.txbMinChipWidth.Name = "txbMinChipWidth";
            this.txbMinChipWidth.Size = new System.Drawing.Size(60, 22);
            this.txbMinChipWidth.TabIndex = 102;
            this.txbMinChipWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // IsCheckChipAccumChkBox
            // 
            this.IsCheckChipAccumChkBox.AutoSize = true;
            this.IsCheckChipAccumChkBox.Checked = true;
            this.IsCheckChipAccumChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.IsCheckChipAccumChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.IsCheckChipAccumChkBox.Location = new System.Drawing.Point(14, 94);
            this.IsCheckChipAccumChkBox.Name = "IsCheckChipAccumChkBox";
            this.IsCheckChipAccumChkBox.Size = new System.Drawing.Size(108, 36);
            this.IsCheckChipAccumChkBox.TabIndex = 391;
            this.IsCheckChipAccumChkBox.Text = "Accumulated \r\nChip Length\r\n";
            this.IsCheckChipAccumChkBox.UseVisualStyleBackColor = true;
            this.IsCheckChipAccumChkBox.CheckedChanged += new System.EventHandler(this.IsCheckChipAccumChkBox_CheckedChanged);
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label95.Location = new System.Drawing.Point(187, 47);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(20, 16);
            this.label95.TabIndex = 387;
            this.label95.Text = "%";
            // 
            // txbMinChipLength
            // 
            this.txbMinChipLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txbMinChipLength.Location = new System.Drawing.Point(125, 44);
            this.txbMinChipLength.Name = "txbMinChipLength";
            this.txbMinChipLength.Size = new System.Drawing.Size(60, 22);
            this.txbMinChipLength.TabIndex = 386;
            this.txbMinChipLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label28.Location = new System.Drawing.Point(187, 74);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(30, 16);
            this.label28.TabIndex = 106;
            this.label28.Text = "μm²";
            // 
            // txbMinChipArea
            // 
            this.txbMinChipArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txbMinChipArea.Location = new System.Drawing.Point(125, 70);
            this.txbMinChipArea.Name = "txbMinChipArea";
            this.txbMinChipArea.Size = new System.Drawing.Size(60, 22);
            this.txbMinChipArea.TabIndex = 104;
            this.txbMinChipArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // gbChipROIMethod
            // 
            this.gbChipROIMethod.Controls.Add(this.label134);
            this.gbChipROIMethod.Controls.Add(this.label135);
            this.gbChipROIMethod.Controls.Add(this.txbChipInCompensationBtm);
            this.gbChipROIMethod.Controls.Add(this.label136);
            this.gbChipROIMethod.Controls.Add(this.txbChipInCompensationTop);
            this.gbChipROIMethod.Controls.Add(this.label137);
            this.gbChipROIMethod.Controls.Add(this.txbChipInCompensationRight);
            this.gbChipROIMethod.Controls.Add(this.label139);
            this.gbChipROIMethod.Controls.Add(this.txbChipInCompensationLeft);
            this.gbChipROIMethod.Controls.Add(this.label140);
            this.gbChipROIMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.gbChipROIMethod.Location = new System.Drawing.Point(6, 298);
            this.gbChipROIMethod.Name = "gbChipROIMethod";
            this.gbChipROIMethod.Size = new System.Drawing.Size(222, 66);
            this.gbChipROIMethod.TabIndex = 398;
            this.gbChipROIMethod.TabStop = false;
            this.gbChipROIMethod.Text = "Chip ROI Method";
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label134.Location = new System.Drawing.Point(190, 43);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(26, 16);
            this.label134.TabIndex = 151;
            this.label134.Text = "μm";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label135.Location = new System.Drawing.Point(91, 43);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(31, 16);
            this.label135.TabIndex = 150;
            this.label135.Text = "Btm";
            // 
            // txbChipInCompensationBtm
            // 
            this.txbChipInCompensationBtm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txbChipInCompensationBtm.Location = new System.Drawing.Point(131, 40);
            this.txbChipInCompensationBtm.Name = "txbChipInCompensationBtm";
            this.txbChipInCompensationBtm.Size = new System.Drawing.Size(53, 22);
            this.txbChipInCompensationBtm.TabIndex = 149;
            this.txbChipInCompensationBtm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label136.Location = new System.Drawing.Point(3, 43);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(33, 16);
            this.label136.TabIndex = 148;
            this.label136.Text = "Top";
            // 
            // txbChipInCompensationTop
            // 
            this.txbChipInCompensationTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txbChipInCompensationTop.Location = new System.Drawing.Point(37, 40);
            this.txbChipInCompensationTop.Name = "txbChipInCompensationTop";
            this.txbChipInCompensationTop.Size = new System.Drawing.Size(53, 22);
            this.txbChipInCompensationTop.TabIndex = 147;
            this.txbChipInCompensationTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label137.Location = new System.Drawing.Point(90, 19);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(39, 16);
            this.label137.TabIndex = 146;
            this.label137.Text = "Right";
            // 
            // txbChipInCompensationRight
            // 
            this.txbChipInCompensationRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txbChipInCompensationRight.Location = new System.Drawing.Point(131, 16);
            this.txbChipInCompensationRight.Name = "txbChipInCompensationRight";
            this.txbChipInCompensationRight.Size = new System.Drawing.Size(53, 22);
            this.txbChipInCompensationRight.TabIndex = 145;
            this.txbChipInCompensationRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label139.Location = new System.Drawing.Point(3, 19);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(29, 16);
            this.label139.TabIndex = 143;
            this.label139.Text = "Left";
            // 
            // txbChipInCompensationLeft
            // 
            this.txbChipInCompensationLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.txbChipInCompensationLeft.Location = new System.Drawing.Point(37, 16);
            this.txbChipInCompensationLeft.Name = "txbChipInCompensationLeft";
            this.txbChipInCompensationLeft.Size = new System.Drawing.Size(53, 22);
            this.txbChipInCompensationLeft.TabIndex = 142;
            this.txbChipInCompensationLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label140.Location = new System.Drawing.Point(191, 19);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(26, 16);
            this.label140.TabIndex = 144;
            this.label140.Text = "μm";
            // 
            // ChipThresholdTB
            // 
            this.ChipThresholdTB.AutoSize = false;
            this.ChipThresholdTB.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
            this.ChipThresholdTB.LargeChange = 25;
            this.ChipThresholdTB.Location = new System.Drawing.Point(3, 61);
            this.ChipThresholdTB.Maximum = 254;
            this.ChipThresholdTB.Name = "ChipThresholdTB";
            this.ChipThresholdTB.Size = new System.Drawing.Size(213, 32);
            this.ChipThresholdTB.TabIndex = 68;
            this.ChipThresholdTB.TickFrequency = 20;
            this.ChipThresholdTB.Value = 140;
            this.ChipThresholdTB.Scroll += new System.EventHandler(this.ChipThresholdTB_Scroll);
            // 
            // WhiteChipThresholdLbl
            // 
            this.WhiteChipThresholdLbl.AutoSize = true;
            this.WhiteChipThresholdLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.WhiteChipThresholdLbl.Location = new System.Drawing.Point(3, 81);
            this.WhiteChipThresholdLbl.Name = "WhiteChipThresholdLbl";
            this.WhiteChipThresholdLbl.Size = new System.Drawing.Size(149, 16);
            this.WhiteChipThresholdLbl.TabIndex = 396;
            this.WhiteChipThresholdLbl.Text = "White Chip In Threshold";
            this.WhiteChipThresholdLbl.Visible = false;
            // 
            // WhiteChipThresholdTxtBox
            // 
            this.WhiteChipThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.WhiteChipThresholdTxtBox.Location = new System.Drawing.Point(156, 78);
            this.WhiteChipThresholdTxtBox.Name = "WhiteChipThresholdTxtBox";
            this.WhiteChipThresholdTxtBox.Size = new System.Drawing.Size(60, 22);
            this.WhiteChipThresholdTxtBox.TabIndex = 397;
            this.WhiteChipThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.WhiteChipThresholdTxtBox.Visible = false;
            this.WhiteChipThresholdTxtBox.TextChanged += new System.EventHandler(this.WhiteChipThresholdTxtBox_TextChanged);
            // 
            // ChipThresholdLbl
            // 
            this.ChipThresholdLbl.AutoSize = true;
            this.ChipThresholdLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ChipThresholdLbl.Location = new System.Drawing.Point(23, 43);
            this.ChipThresholdLbl.Name = "ChipThresholdLbl";
            this.ChipThresholdLbl.Size = new System.Drawing.Size(112, 16);
            this.ChipThresholdLbl.TabIndex = 54;
            this.ChipThresholdLbl.Text = "Chip In Threshold";
            // 
            // ChipThresholdTxtBox
            // 
            this.ChipThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ChipThresholdTxtBox.Location = new System.Drawing.Point(156, 40);
            this.ChipThresholdTxtBox.Name = "ChipThresholdTxtBox";
            this.ChipThresholdTxtBox.Size = new System.Drawing.Size(60, 22);
            this.ChipThresholdTxtBox.TabIndex = 55;
            this.ChipThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ChipThresholdTxtBox.TextChanged += new System.EventHandler(this.ChipBinarizeTxtBox_TextChanged);
            // 
            // RedZoneChipChkBox
            // 
            this.RedZoneChipChkBox.AutoSize = true;
            this.RedZoneChipChkBox.Checked = true;
            this.RedZoneChipChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RedZoneChipChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.RedZoneChipChkBox.Location = new System.Drawing.Point(11, 20);
            this.RedZoneChipChkBox.Name = "RedZoneChipChkBox";
            this.RedZoneChipChkBox.Size = new System.Drawing.Size(67, 20);
            this.RedZoneChipChkBox.TabIndex = 57;
            this.RedZoneChipChkBox.Text = "Chip In";
            this.RedZoneChipChkBox.UseVisualStyleBackColor = true;
            this.RedZoneChipChkBox.CheckedChanged += new System.EventHandler(this.RedZoneChipChkBox_CheckedChanged);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label26.Location = new System.Drawing.Point(83, 21);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 16);
            this.label26.TabIndex = 114;
            this.label26.Text = "Chip Color";
            // 
            // ChipColorComboBox
            // 
            this.ChipColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChipColorComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ChipColorComboBox.FormattingEnabled = true;
            this.ChipColorComboBox.Items.AddRange(new object[] {
            "Black",
            "White",
            "Black",
            "White"});
            this.ChipColorComboBox.Location = new System.Drawing.Point(156, 13);
            this.ChipColorComboBox.Name = "ChipColorComboBox";
            this.ChipColorComboBox.Size = new System.Drawing.Size(58, 24);
            this.ChipColorComboBox.TabIndex = 113;
            // 
            // MainSettingPanel
            // 
            this.MainSettingPanel.Controls.Add(this.btnCornerChip);
            this.MainSettingPanel.Controls.Add(this.btnSaveSettings);
            this.MainSettingPanel.Controls.Add(this.btnMainSetting);
            this.MainSettingPanel.Controls.Add(this.btnContamSetting);
            this.MainSettingPanel.Controls.Add(this.GoChipSettingBtn);
            this.MainSettingPanel.Controls.Add(this.FiveSSettingBtn);
            this.MainSettingPanel.Controls.Add(this.btnBumpSetting);
            this.MainSettingPanel.Controls.Add(this.btnSettingSubROIs);
            this.MainSettingPanel.Controls.Add(this.ContaminationGB);
            this.MainSettingPanel.Controls.Add(this.gbSettings);
            this.MainSettingPanel.Location = new System.Drawing.Point(0, -11);
            this.MainSettingPanel.Name = "MainSettingPanel";
            this.MainSettingPanel.Size = new System.Drawing.Size(261, 605);
            this.MainSettingPanel.TabIndex = 401;
            // 
            // btnCornerChip
            // 
            this.btnCornerChip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.btnCornerChip.Location = new System.Drawing.Point(18, 561);
            this.btnCornerChip.Name = "btnCornerChip";
            this.btnCornerChip.Size = new System.Drawing.Size(88, 29);
            this.btnCornerChip.TabIndex = 476;
            this.btnCornerChip.Text = "Corner Chip";
            this.btnCornerChip.UseVisualStyleBackColor = true;
            this.btnCornerChip.Click += new System.EventHandler(this.btnCornerChip_Click);
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.btnSaveSettings.Location = new System.Drawing.Point(175, 561);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(75, 29);
            this.btnSaveSettings.TabIndex = 14;
            this.btnSaveSettings.Text = "Save";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // btnMainSetting
            // 
            this.btnMainSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.btnMainSetting.Location = new System.Drawing.Point(174, 493);
            this.btnMainSetting.Name = "btnMainSetting";
            this.btnMainSetting.Size = new System.Drawing.Size(75, 30);
            this.btnMainSetting.TabIndex = 400;
            this.btnMainSetting.Text = "Main";
            this.btnMainSetting.UseVisualStyleBackColor = true;
            this.btnMainSetting.Click += new System.EventHandler(this.btnMainSetting_Click);
            // 
            // btnContamSetting
            // 
            this.btnContamSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.btnContamSetting.Location = new System.Drawing.Point(93, 493);
            this.btnContamSetting.Name = "btnContamSetting";
            this.btnContamSetting.Size = new System.Drawing.Size(75, 30);
            this.btnContamSetting.TabIndex = 306;
            this.btnContamSetting.Text = "Contam";
            this.btnContamSetting.UseVisualStyleBackColor = true;
            this.btnContamSetting.Click += new System.EventHandler(this.btnContamSetting_Click);
            // 
            // GoChipSettingBtn
            // 
            this.GoChipSettingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.GoChipSettingBtn.Location = new System.Drawing.Point(12, 493);
            this.GoChipSettingBtn.Name = "GoChipSettingBtn";
            this.GoChipSettingBtn.Size = new System.Drawing.Size(75, 29);
            this.GoChipSettingBtn.TabIndex = 278;
            this.GoChipSettingBtn.Text = "Chip ";
            this.GoChipSettingBtn.UseVisualStyleBackColor = true;
            this.GoChipSettingBtn.Click += new System.EventHandler(this.GoChipSettingBtn_Click);
            // 
            // FiveSSettingBtn
            // 
            this.FiveSSettingBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.FiveSSettingBtn.Location = new System.Drawing.Point(174, 527);
            this.FiveSSettingBtn.Name = "FiveSSettingBtn";
            this.FiveSSettingBtn.Size = new System.Drawing.Size(75, 29);
            this.FiveSSettingBtn.TabIndex = 283;
            this.FiveSSettingBtn.Text = "5S";
            this.FiveSSettingBtn.UseVisualStyleBackColor = true;
            this.FiveSSettingBtn.Click += new System.EventHandler(this.FiveSSettingBtn_Click);
            // 
            // btnBumpSetting
            // 
            this.btnBumpSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.btnBumpSetting.Location = new System.Drawing.Point(13, 527);
            this.btnBumpSetting.Name = "btnBumpSetting";
            this.btnBumpSetting.Size = new System.Drawing.Size(75, 29);
            this.btnBumpSetting.TabIndex = 282;
            this.btnBumpSetting.Text = "Bump";
            this.btnBumpSetting.UseVisualStyleBackColor = true;
            this.btnBumpSetting.Click += new System.EventHandler(this.btnBumpSetting_Click);
            // 
            // btnSettingSubROIs
            // 
            this.btnSettingSubROIs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.btnSettingSubROIs.Location = new System.Drawing.Point(93, 527);
            this.btnSettingSubROIs.Name = "btnSettingSubROIs";
            this.btnSettingSubROIs.Size = new System.Drawing.Size(75, 29);
            this.btnSettingSubROIs.TabIndex = 272;
            this.btnSettingSubROIs.Text = "SubROIs";
            this.btnSettingSubROIs.UseVisualStyleBackColor = true;
            this.btnSettingSubROIs.Click += new System.EventHandler(this.btnSettingSubROIs_Click);
            // 
            // ContaminationGB
            // 
            this.ContaminationGB.Controls.Add(this.ContamChkBox);
            this.ContaminationGB.Controls.Add(this.label19);
            this.ContaminationGB.Controls.Add(this.SetContamAreaTxtBox);
            this.ContaminationGB.Controls.Add(this.IntenDiff2ndTxtBox);
            this.ContaminationGB.Controls.Add(this.label3);
            this.ContaminationGB.Controls.Add(this.label107);
            this.ContaminationGB.Controls.Add(this.IntenDiffTxtBox);
            this.ContaminationGB.Controls.Add(this.SetContamLength2ndTxtBox);
            this.ContaminationGB.Controls.Add(this.ContamAreaChkBox);
            this.ContaminationGB.Controls.Add(this.label104);
            this.ContaminationGB.Controls.Add(this.ContamWidthChkBox);
            this.ContaminationGB.Controls.Add(this.SetContamWidth2ndTxtBox);
            this.ContaminationGB.Controls.Add(this.ContamLengthChkBox);
            this.ContaminationGB.Controls.Add(this.label105);
            this.ContaminationGB.Controls.Add(this.label89);
            this.ContaminationGB.Controls.Add(this.ContamLength2ndChkBox);
            this.ContaminationGB.Controls.Add(this.SetContamWidthTxtBox);
            this.ContaminationGB.Controls.Add(this.ContamWidth2ndChkBox);
            this.ContaminationGB.Controls.Add(this.label88);
            this.ContaminationGB.Controls.Add(this.ContamArea2ndChkBox);
            this.ContaminationGB.Controls.Add(this.SetContamLengthTxtBox);
            this.ContaminationGB.Controls.Add(this.SetContamArea2ndTxtBox);
            this.ContaminationGB.Controls.Add(this.Contam2ndChkBox);
            this.ContaminationGB.Controls.Add(this.label106);
            this.ContaminationGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ContaminationGB.Location = new System.Drawing.Point(14, 67);
            this.ContaminationGB.Name = "ContaminationGB";
            this.ContaminationGB.Size = new System.Drawing.Size(233, 284);
            this.ContaminationGB.TabIndex = 399;
            this.ContaminationGB.TabStop = false;
            this.ContaminationGB.Text = "Contamination Setting";
            // 
            // ContamChkBox
            // 
            this.ContamChkBox.AutoSize = true;
            this.ContamChkBox.Checked = true;
            this.ContamChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ContamChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ContamChkBox.Location = new System.Drawing.Point(6, 21);
            this.ContamChkBox.Name = "ContamChkBox";
            this.ContamChkBox.Size = new System.Drawing.Size(73, 20);
            this.ContamChkBox.TabIndex = 8;
            this.ContamChkBox.Text = "Contam";
            this.ContamChkBox.UseVisualStyleBackColor = true;
            this.ContamChkBox.CheckedChanged += new System.EventHandler(this.ContamChkBox_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label19.Location = new System.Drawing.Point(193, 44);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 16);
            this.label19.TabIndex = 33;
            this.label19.Text = "μm²";
            // 
            // SetContamAreaTxtBox
            // 
            this.SetContamAreaTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.SetContamAreaTxtBox.Location = new System.Drawing.Point(130, 41);
            this.SetContamAreaTxtBox.Name = "SetContamAreaTxtBox";
            this.SetContamAreaTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SetContamAreaTxtBox.TabIndex = 36;
            this.SetContamAreaTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // IntenDiff2ndTxtBox
            // 
            this.IntenDiff2ndTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.IntenDiff2ndTxtBox.Location = new System.Drawing.Point(130, 253);
            this.IntenDiff2ndTxtBox.Name = "IntenDiff2ndTxtBox";
            this.IntenDiff2ndTxtBox.Size = new System.Drawing.Size(60, 22);
            this.IntenDiff2ndTxtBox.TabIndex = 310;
            this.IntenDiff2ndTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label3.Location = new System.Drawing.Point(3, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 16);
            this.label3.TabIndex = 37;
            this.label3.Text = "Intensity Difference";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label107.Location = new System.Drawing.Point(3, 256);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(120, 16);
            this.label107.TabIndex = 311;
            this.label107.Text = "Intensity Difference";
            // 
            // IntenDiffTxtBox
            // 
            this.IntenDiffTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.IntenDiffTxtBox.Location = new System.Drawing.Point(130, 121);
            this.IntenDiffTxtBox.Name = "IntenDiffTxtBox";
            this.IntenDiffTxtBox.Size = new System.Drawing.Size(60, 22);
            this.IntenDiffTxtBox.TabIndex = 9;
            this.IntenDiffTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SetContamLength2ndTxtBox
            // 
            this.SetContamLength2ndTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.SetContamLength2ndTxtBox.Location = new System.Drawing.Point(130, 226);
            this.SetContamLength2ndTxtBox.Name = "SetContamLength2ndTxtBox";
            this.SetContamLength2ndTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SetContamLength2ndTxtBox.TabIndex = 309;
            this.SetContamLength2ndTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ContamAreaChkBox
            // 
            this.ContamAreaChkBox.AutoSize = true;
            this.ContamAreaChkBox.Checked = true;
            this.ContamAreaChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ContamAreaChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ContamAreaChkBox.Location = new System.Drawing.Point(29, 43);
            this.ContamAreaChkBox.Name = "ContamAreaChkBox";
            this.ContamAreaChkBox.Size = new System.Drawing.Size(56, 20);
            this.ContamAreaChkBox.TabIndex = 293;
            this.ContamAreaChkBox.Text = "Area";
            this.ContamAreaChkBox.UseVisualStyleBackColor = true;
            this.ContamAreaChkBox.CheckedChanged += new System.EventHandler(this.ContamAreaChkBox_CheckedChanged);
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label104.Location = new System.Drawing.Point(193, 230);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(26, 16);
            this.label104.TabIndex = 308;
            this.label104.Text = "um";
            // 
            // ContamWidthChkBox
            // 
            this.ContamWidthChkBox.AutoSize = true;
            this.ContamWidthChkBox.Checked = true;
            this.ContamWidthChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ContamWidthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ContamWidthChkBox.Location = new System.Drawing.Point(29, 70);
            this.ContamWidthChkBox.Name = "ContamWidthChkBox";
            this.ContamWidthChkBox.Size = new System.Drawing.Size(61, 20);
            this.ContamWidthChkBox.TabIndex = 294;
            this.ContamWidthChkBox.Text = "Width";
            this.ContamWidthChkBox.UseVisualStyleBackColor = true;
            this.ContamWidthChkBox.CheckedChanged += new System.EventHandler(this.ContamWidthChkBox_CheckedChanged);
            // 
            // SetContamWidth2ndTxtBox
            // 
            this.SetContamWidth2ndTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.SetContamWidth2ndTxtBox.Location = new System.Drawing.Point(130, 199);
            this.SetContamWidth2ndTxtBox.Name = "SetContamWidth2ndTxtBox";
            this.SetContamWidth2ndTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SetContamWidth2ndTxtBox.TabIndex = 307;
            this.SetContamWidth2ndTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ContamLengthChkBox
            // 
            this.ContamLengthChkBox.AutoSize = true;
            this.ContamLengthChkBox.Checked = true;
            this.ContamLengthChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ContamLengthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ContamLengthChkBox.Location = new System.Drawing.Point(29, 96);
            this.ContamLengthChkBox.Name = "ContamLengthChkBox";
            this.ContamLengthChkBox.Size = new System.Drawing.Size(67, 20);
            this.ContamLengthChkBox.TabIndex = 295;
            this.ContamLengthChkBox.Text = "Length";
            this.ContamLengthChkBox.UseVisualStyleBackColor = true;
            this.ContamLengthChkBox.CheckedChanged += new System.EventHandler(this.ContamLengthChkBox_CheckedChanged);
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label105.Location = new System.Drawing.Point(193, 203);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(26, 16);
            this.label105.TabIndex = 306;
            this.label105.Text = "um";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label89.Location = new System.Drawing.Point(193, 71);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(26, 16);
            this.label89.TabIndex = 296;
            this.label89.Text = "um";
            // 
            // ContamLength2ndChkBox
            // 
            this.ContamLength2ndChkBox.AutoSize = true;
            this.ContamLength2ndChkBox.Checked = true;
            this.ContamLength2ndChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ContamLength2ndChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ContamLength2ndChkBox.Location = new System.Drawing.Point(29, 228);
            this.ContamLength2ndChkBox.Name = "ContamLength2ndChkBox";
            this.ContamLength2ndChkBox.Size = new System.Drawing.Size(67, 20);
            this.ContamLength2ndChkBox.TabIndex = 305;
            this.ContamLength2ndChkBox.Text = "Length";
            this.ContamLength2ndChkBox.UseVisualStyleBackColor = true;
            this.ContamLength2ndChkBox.CheckedChanged += new System.EventHandler(this.ContamLength2ndChkBox_CheckedChanged);
            // 
            // SetContamWidthTxtBox
            // 
            this.SetContamWidthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.SetContamWidthTxtBox.Location = new System.Drawing.Point(130, 68);
            this.SetContamWidthTxtBox.Name = "SetContamWidthTxtBox";
            this.SetContamWidthTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SetContamWidthTxtBox.TabIndex = 297;
            this.SetContamWidthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ContamWidth2ndChkBox
            // 
            this.ContamWidth2ndChkBox.AutoSize = true;
            this.ContamWidth2ndChkBox.Checked = true;
            this.ContamWidth2ndChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ContamWidth2ndChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ContamWidth2ndChkBox.Location = new System.Drawing.Point(29, 201);
            this.ContamWidth2ndChkBox.Name = "ContamWidth2ndChkBox";
            this.ContamWidth2ndChkBox.Size = new System.Drawing.Size(61, 20);
            this.ContamWidth2ndChkBox.TabIndex = 304;
            this.ContamWidth2ndChkBox.Text = "Width";
            this.ContamWidth2ndChkBox.UseVisualStyleBackColor = true;
            this.ContamWidth2ndChkBox.CheckedChanged += new System.EventHandler(this.ContamWidth2ndChkBox_CheckedChanged);
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label88.Location = new System.Drawing.Point(193, 97);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(26, 16);
            this.label88.TabIndex = 298;
            this.label88.Text = "um";
            // 
            // ContamArea2ndChkBox
            // 
            this.ContamArea2ndChkBox.AutoSize = true;
            this.ContamArea2ndChkBox.Checked = true;
            this.ContamArea2ndChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ContamArea2ndChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.ContamArea2ndChkBox.Location = new System.Drawing.Point(29, 174);
            this.ContamArea2ndChkBox.Name = "ContamArea2ndChkBox";
            this.ContamArea2ndChkBox.Size = new System.Drawing.Size(56, 20);
            this.ContamArea2ndChkBox.TabIndex = 303;
            this.ContamArea2ndChkBox.Text = "Area";
            this.ContamArea2ndChkBox.UseVisualStyleBackColor = true;
            this.ContamArea2ndChkBox.CheckedChanged += new System.EventHandler(this.ContamArea2ndChkBox_CheckedChanged);
            // 
            // SetContamLengthTxtBox
            // 
            this.SetContamLengthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.SetContamLengthTxtBox.Location = new System.Drawing.Point(130, 94);
            this.SetContamLengthTxtBox.Name = "SetContamLengthTxtBox";
            this.SetContamLengthTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SetContamLengthTxtBox.TabIndex = 299;
            this.SetContamLengthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SetContamArea2ndTxtBox
            // 
            this.SetContamArea2ndTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.SetContamArea2ndTxtBox.Location = new System.Drawing.Point(130, 172);
            this.SetContamArea2ndTxtBox.Name = "SetContamArea2ndTxtBox";
            this.SetContamArea2ndTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SetContamArea2ndTxtBox.TabIndex = 302;
            this.SetContamArea2ndTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Contam2ndChkBox
            // 
            this.Contam2ndChkBox.AutoSize = true;
            this.Contam2ndChkBox.Checked = true;
            this.Contam2ndChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Contam2ndChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Contam2ndChkBox.Location = new System.Drawing.Point(5, 149);
            this.Contam2ndChkBox.Name = "Contam2ndChkBox";
            this.Contam2ndChkBox.Size = new System.Drawing.Size(141, 20);
            this.Contam2ndChkBox.TabIndex = 300;
            this.Contam2ndChkBox.Text = "Contam (2nd Snap)";
            this.Contam2ndChkBox.UseVisualStyleBackColor = true;
            this.Contam2ndChkBox.CheckedChanged += new System.EventHandler(this.Contam2ndChkBox_CheckedChanged);
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.label106.Location = new System.Drawing.Point(193, 175);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(30, 16);
            this.label106.TabIndex = 301;
            this.label106.Text = "μm²";
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.OffsetYLbl);
            this.gbSettings.Controls.Add(this.OffsetXLbl);
            this.gbSettings.Controls.Add(this.OffsetYMicronLbl);
            this.gbSettings.Controls.Add(this.SetOffsetYTxtBox);
            this.gbSettings.Controls.Add(this.SetOffsetXTxtBox);
            this.gbSettings.Controls.Add(this.OffsetChkBox);
            this.gbSettings.Controls.Add(this.label119);
            this.gbSettings.Controls.Add(this.label118);
            this.gbSettings.Controls.Add(this.SetEmptyTxtBox);
            this.gbSettings.Controls.Add(this.label108);
            this.gbSettings.Controls.Add(this.label109);
            this.gbSettings.Controls.Add(this.CrackCompensationTxtBox);
            this.gbSettings.Controls.Add(this.label49);
            this.gbSettings.Controls.Add(this.label50);
            this.gbSettings.Controls.Add(this.SetMaxDieSizeTxtBox);
            this.gbSettings.Controls.Add(this.label51);
            this.gbSettings.Controls.Add(this.CrackThresholdTB);
            this.gbSettings.Controls.Add(this.label38);
            this.gbSettings.Controls.Add(this.CrackThresholdTxtBox);
            this.gbSettings.Controls.Add(this.chbBump);
            this.gbSettings.Controls.Add(this.chbSubROI);
            this.gbSettings.Controls.Add(this.label18);
            this.gbSettings.Controls.Add(this.label31);
            this.gbSettings.Controls.Add(this.SetMinDieSizeTxtBox);
            this.gbSettings.Controls.Add(this.DieSizeChkBox);
            this.gbSettings.Controls.Add(this.AngleChkBox);
            this.gbSettings.Controls.Add(this.ScoreChkBox);
            this.gbSettings.Controls.Add(this.SetAngleTxtBox);
            this.gbSettings.Controls.Add(this.SetScoreTxtBox);
            this.gbSettings.Controls.Add(this.label6);
            this.gbSettings.Controls.Add(this.SetCrackTxtBox);
            this.gbSettings.Controls.Add(this.CrackChkBox);
            this.gbSettings.Controls.Add(this.label16);
            this.gbSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.gbSettings.Location = new System.Drawing.Point(14, 67);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(233, 351);
            this.gbSettings.TabIndex = 4;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Settings";
            // 
            // OffsetYLbl
            // 
            this.OffsetYLbl.AutoSize = true;
            this.OffsetYLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.OffsetYLbl.Location = new System.Drawing.Point(132, 168);
            this.OffsetYLbl.Name = "OffsetYLbl";
            this.OffsetYLbl.Size = new System.Drawing.Size(ImageSaveTotalIndex, 16);
            this.OffsetYLbl.TabIndex = 457;
            this.OffsetYLbl.Text = "Y";
            // 
            // OffsetXLbl
            // 
            this.OffsetXLbl.AutoSize = true;
            this.OffsetXLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.OffsetXLbl.Location = new System.Drawing.Point(69, 168);
            this.OffsetXLbl.Name = "OffsetXLbl";
            this.OffsetXLbl.Size = new System.Drawing.Size(16, 16);
            this.OffsetXLbl.TabIndex = 456;
            this.OffsetXLbl.Text = "X";
            // 
            // OffsetYMicronLbl
            // 
            this.OffsetYMicronLbl.AutoSize = true;
            this.OffsetYMicronLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.OffsetYMicronLbl.Location = new System.Drawing.Point(199, 168);
            this.OffsetYMicronLbl.Name = "OffsetYMicronLbl";
            this.OffsetYMicronLbl.Size = new System.Drawing.Size(26, 16);
            this.OffsetYMicronLbl.TabIndex = 455;
        }
    }
}
