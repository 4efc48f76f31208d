using System;
using System.Collections.Generic;

using System.Windows.Forms;







namespace BRITETO
{
    public partial class PRTForm : Form, VisionCommon.Interface.IVisionModule
    
    {


        /// <summary>
        /// Lays out the Flip90 and 5S tabs; every control used here must already be constructed.
        /// </summary>
        private void InitializeComponentPart4()
        {



            #region **** Flip90 ****
            tpSettingFlip90.Controls.Add(btnFlip90Main);

            tpSettingFlip90.Controls.Add(this.groupBox1);

            this.tpSettingFlip90.Location = new System.Drawing.Point(4, 4);
            this.tpSettingFlip90.Name = "tpSettingFlip90";
            this.tpSettingFlip90.Padding = new System.Windows.Forms.Padding(3);
            this.tpSettingFlip90.Size = new System.Drawing.Size(258, 594);
            this.tpSettingFlip90.TabIndex = 3;
            this.tpSettingFlip90.Text = "Flip90";


            this.btnFlip90Main.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFlip90Main.Location = new System.Drawing.Point(91, 540);
            this.btnFlip90Main.Name = "btnFlip90Main";
            this.btnFlip90Main.Size = new System.Drawing.Size(75, 30);
            this.btnFlip90Main.TabIndex = 352;
            this.btnFlip90Main.Text = "Main";
            this.btnFlip90Main.UseVisualStyleBackColor = true;
            this.btnFlip90Main.Click += new System.EventHandler(this.btnFlip90Main_Click);

            this.groupBox1.Controls.Add(this.label62);
            this.groupBox1.Controls.Add(this.label61);

            this.groupBox1.Controls.Add(this.label71);
            this.groupBox1.Controls.Add(this.label60);
            this.groupBox1.Controls.Add(this.SetFlip90OffsetYTxtBox);
            this.groupBox1.Controls.Add(this.SetFlip90OffsetXTxtBox);
            this.groupBox1.Location = new System.Drawing.Point(13, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(233, 80);
            this.groupBox1.TabIndex = 145;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Constant Offset Value (Flip 90˚ module)";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(33, 46);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(45, 13);
            this.label62.TabIndex = 147;
            this.label62.Text = "Offset Y";

            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(33, 20);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(45, 13);
            this.label61.TabIndex = 143;
            this.label61.Text = "Offset X";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.Location = new System.Drawing.Point(179, 46);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(21, 13);
            this.label71.TabIndex = 148;
            this.label71.Text = "μm";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.Location = new System.Drawing.Point(179, 20);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(21, 13);
            this.label60.TabIndex = 144;
            this.label60.Text = "μm";

            // 
            // SetFlip90OffsetYTxtBox
            // 
            this.SetFlip90OffsetYTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetFlip90OffsetYTxtBox.Location = new System.Drawing.Point(94, 43);
            this.SetFlip90OffsetYTxtBox.Name = "SetFlip90OffsetYTxtBox";
            this.SetFlip90OffsetYTxtBox.Size = new System.Drawing.Size(79, 20);
            this.SetFlip90OffsetYTxtBox.TabIndex = 146;
            this.SetFlip90OffsetYTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SetFlip90OffsetXTxtBox
            // 
            this.SetFlip90OffsetXTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetFlip90OffsetXTxtBox.Location = new System.Drawing.Point(94, 20);
            this.SetFlip90OffsetXTxtBox.Name = "SetFlip90OffsetXTxtBox";
            this.SetFlip90OffsetXTxtBox.Size = new System.Drawing.Size(79, 20);
            this.SetFlip90OffsetXTxtBox.TabIndex = 142;
            this.SetFlip90OffsetXTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 

            #endregion

            #region **** 5S ****
            this.tpSetting5S.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));

            tpSetting5S.Controls.Add(Main5SGB);
            tpSetting5S.Controls.Add(this.groupBox6);
            tpSetting5S.Controls.Add(this.SWCrackGB);
            tpSetting5S.Controls.Add(btn5SCrack);
            tpSetting5S.Controls.Add(btn5SMain);
            tpSetting5S.Controls.Add(btn5SChip);

            this.tpSetting5S.Location = new System.Drawing.Point(4, 4);
            this.tpSetting5S.Name = "tpSetting5S";
            this.tpSetting5S.Padding = new System.Windows.Forms.Padding(3);
            this.tpSetting5S.Size = new System.Drawing.Size(258, 594);
            this.tpSetting5S.TabIndex = 4;
            this.tpSetting5S.Text = "5S";

            this.Main5SGB.Controls.Add(this.btnSetSWZone);

            this.Main5SGB.Controls.Add(this.label100);
            this.Main5SGB.Controls.Add(this.SWChipBottomThresholdTxtBox);
            this.Main5SGB.Controls.Add(this.SWChipBottomThresholdTB);
            this.Main5SGB.Controls.Add(this.label99);
            this.Main5SGB.Controls.Add(this.SWChipRightThresholdTxtBox);
            this.Main5SGB.Controls.Add(this.SWChipRightThresholdTB);
            this.Main5SGB.Controls.Add(this.label10);
            this.Main5SGB.Controls.Add(this.SWChipLeftThresholdTxtBox);
            this.Main5SGB.Controls.Add(this.SWChipLeftThresholdTB);
            this.Main5SGB.Controls.Add(this.SWChipLengthTxtBox);
            this.Main5SGB.Controls.Add(this.label125);
            this.Main5SGB.Controls.Add(this.label126);
            this.Main5SGB.Controls.Add(this.TxtBox4SidesScore);
            this.Main5SGB.Controls.Add(this.SWAccumChipTxtBox);
            this.Main5SGB.Controls.Add(this.label90);
            this.Main5SGB.Controls.Add(this.SWAccumChipChkBox);
            this.Main5SGB.Controls.Add(this.SWChipWidthChkBox);
            this.Main5SGB.Controls.Add(this.SWChipLengthChkBox);
            this.Main5SGB.Controls.Add(this.SWChipAreaChkBox);
            this.Main5SGB.Controls.Add(this.label96);
            this.Main5SGB.Controls.Add(this.label91);
            this.Main5SGB.Controls.Add(this.SWChipTopThresholdTxtBox);
            this.Main5SGB.Controls.Add(this.SideWallChipChkBox);
            this.Main5SGB.Controls.Add(this.SWChipTopThresholdTB);
            this.Main5SGB.Controls.Add(this.SWChipAreaTxtBox);
            this.Main5SGB.Controls.Add(this.SWChipColorCB);
            this.Main5SGB.Controls.Add(this.SWChipWidthTxtBox);
            this.Main5SGB.Controls.Add(this.label93);
            this.Main5SGB.Controls.Add(this.label94);
            this.Main5SGB.Controls.Add(this.label83);
            this.Main5SGB.Controls.Add(this.label82);

            this.Main5SGB.Controls.Add(this.label80);
            this.Main5SGB.Controls.Add(this.txbThicknessPartition);
            this.Main5SGB.Controls.Add(this.label79);
            this.Main5SGB.Controls.Add(this.label77);
            this.Main5SGB.Controls.Add(this.label72);
            this.Main5SGB.Controls.Add(this.txbMaxThickness);
            this.Main5SGB.Controls.Add(this.label78);
            this.Main5SGB.Controls.Add(this.txbMinThickness);
            this.Main5SGB.Controls.Add(this.lblMaxThickness);
            this.Main5SGB.Controls.Add(this.txbThicknessDiff);
            this.Main5SGB.Controls.Add(this.lblMinThickness);
            this.Main5SGB.Controls.Add(this.chbUnithickness4Sides);
            this.Main5SGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Main5SGB.Location = new System.Drawing.Point(12, 1);
            this.Main5SGB.Name = "Main5SGB";
            this.Main5SGB.Size = new System.Drawing.Size(233, 519);
            this.Main5SGB.TabIndex = 353;
            this.Main5SGB.TabStop = false;
            this.Main5SGB.Text = "5S";
            // 
            // btnSetSWZone
            // 

            this.btnSetSWZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetSWZone.Location = new System.Drawing.Point(117, 490);
            this.btnSetSWZone.Name = "btnSetSWZone";
            this.btnSetSWZone.Size = new System.Drawing.Size(109, 27);
            this.btnSetSWZone.TabIndex = 407;
            this.btnSetSWZone.Text = "Side Wall Zone";
            this.btnSetSWZone.UseVisualStyleBackColor = true;
            this.btnSetSWZone.Click += new System.EventHandler(this.btnSetSWZone_Click);
            // 
            // label100
            // 

            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label100.Location = new System.Drawing.Point(26, 436);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(114, 16);
            this.label100.TabIndex = 401;
            this.label100.Text = "Bottom Threshold";
            // 
            // SWChipBottomThresholdTxtBox
            // 
            this.SWChipBottomThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipBottomThresholdTxtBox.Location = new System.Drawing.Point(142, 434);
            this.SWChipBottomThresholdTxtBox.Name = "SWChipBottomThresholdTxtBox";
            this.SWChipBottomThresholdTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SWChipBottomThresholdTxtBox.TabIndex = 402;
            this.SWChipBottomThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWChipBottomThresholdTxtBox.TextChanged += new System.EventHandler(this.SWChipBottomThresholdTxtBox_TextChanged);
            // 
            // SWChipBottomThresholdTB
            // 
            this.SWChipBottomThresholdTB.AutoSize = false;
            this.SWChipBottomThresholdTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.SWChipBottomThresholdTB.LargeChange = 25;
            this.SWChipBottomThresholdTB.Location = new System.Drawing.Point(24, 456);
            this.SWChipBottomThresholdTB.Maximum = 254;
            this.SWChipBottomThresholdTB.Name = "SWChipBottomThresholdTB";
            this.SWChipBottomThresholdTB.Size = new System.Drawing.Size(200, 22);
            this.SWChipBottomThresholdTB.TabIndex = 403;
            this.SWChipBottomThresholdTB.TickFrequency = 20;
            this.SWChipBottomThresholdTB.Value = 140;
            this.SWChipBottomThresholdTB.Scroll += new System.EventHandler(this.SWChipBottomThresholdTB_Scroll);
            // 
            // label99
            // 

            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label99.Location = new System.Drawing.Point(24, 388);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(103, 16);
            this.label99.TabIndex = 398;
            this.label99.Text = "Right Threshold";
            // 
            // SWChipRightThresholdTxtBox
            // 
            this.SWChipRightThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipRightThresholdTxtBox.Location = new System.Drawing.Point(141, 386);
            this.SWChipRightThresholdTxtBox.Name = "SWChipRightThresholdTxtBox";
            this.SWChipRightThresholdTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SWChipRightThresholdTxtBox.TabIndex = 399;
            this.SWChipRightThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWChipRightThresholdTxtBox.TextChanged += new System.EventHandler(this.SWChipRightThresholdTxtBox_TextChanged);
            // 
            // SWChipRightThresholdTB
            // 
            this.SWChipRightThresholdTB.AutoSize = false;
            this.SWChipRightThresholdTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.SWChipRightThresholdTB.LargeChange = 25;
            this.SWChipRightThresholdTB.Location = new System.Drawing.Point(22, 408);
            this.SWChipRightThresholdTB.Maximum = 254;
            this.SWChipRightThresholdTB.Name = "SWChipRightThresholdTB";
            this.SWChipRightThresholdTB.Size = new System.Drawing.Size(200, 22);
            this.SWChipRightThresholdTB.TabIndex = 400;
            this.SWChipRightThresholdTB.TickFrequency = 20;
            this.SWChipRightThresholdTB.Value = 140;
            this.SWChipRightThresholdTB.Scroll += new System.EventHandler(this.SWChipRightThresholdTB_Scroll);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(24, 344);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 16);
            this.label10.TabIndex = 395;
            this.label10.Text = "Left Threshold";
            // 
            // SWChipLeftThresholdTxtBox
            // 
            this.SWChipLeftThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipLeftThresholdTxtBox.Location = new System.Drawing.Point(141, 342);
            this.SWChipLeftThresholdTxtBox.Name = "SWChipLeftThresholdTxtBox";
            this.SWChipLeftThresholdTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SWChipLeftThresholdTxtBox.TabIndex = 396;
            this.SWChipLeftThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWChipLeftThresholdTxtBox.TextChanged += new System.EventHandler(this.SWChipLeftThresholdTxtBox_TextChanged);
            // 
            // SWChipLeftThresholdTB
            // 
            this.SWChipLeftThresholdTB.AutoSize = false;
            this.SWChipLeftThresholdTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.SWChipLeftThresholdTB.LargeChange = 25;
            this.SWChipLeftThresholdTB.Location = new System.Drawing.Point(22, 364);
            this.SWChipLeftThresholdTB.Maximum = 254;
            this.SWChipLeftThresholdTB.Name = "SWChipLeftThresholdTB";
            this.SWChipLeftThresholdTB.Size = new System.Drawing.Size(200, 23);
            this.SWChipLeftThresholdTB.TabIndex = 397;
            this.SWChipLeftThresholdTB.TickFrequency = 20;
            this.SWChipLeftThresholdTB.Value = 140;
            this.SWChipLeftThresholdTB.Scroll += new System.EventHandler(this.SWChipLeftThresholdTB_Scroll);
            // 
            // SWChipLengthTxtBox
            // 
            this.SWChipLengthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipLengthTxtBox.Location = new System.Drawing.Point(139, 247);
            this.SWChipLengthTxtBox.Name = "SWChipLengthTxtBox";
            this.SWChipLengthTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SWChipLengthTxtBox.TabIndex = 377;
            this.SWChipLengthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label125.Location = new System.Drawing.Point(201, 16);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(20, 16);
            this.label125.TabIndex = 394;
            this.label125.Text = "%";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label126.Location = new System.Drawing.Point(37, 16);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(92, 16);
            this.label126.TabIndex = 393;
            this.label126.Text = "4 Sides Score";
            // 
            // TxtBox4SidesScore
            // 
            this.TxtBox4SidesScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtBox4SidesScore.Location = new System.Drawing.Point(139, 13);
            this.TxtBox4SidesScore.Name = "TxtBox4SidesScore";
            this.TxtBox4SidesScore.Size = new System.Drawing.Size(60, 22);
            this.TxtBox4SidesScore.TabIndex = 392;
            this.TxtBox4SidesScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SWAccumChipTxtBox
            // 
            this.SWAccumChipTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWAccumChipTxtBox.Location = new System.Drawing.Point(140, 272);
            this.SWAccumChipTxtBox.Name = "SWAccumChipTxtBox";
            this.SWAccumChipTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SWAccumChipTxtBox.TabIndex = 384;
            this.SWAccumChipTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.Location = new System.Drawing.Point(202, 275);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(20, 16);
            this.label90.TabIndex = 385;
            this.label90.Text = "%";
            // 
            // SWAccumChipChkBox
            // 
            this.SWAccumChipChkBox.AutoSize = true;
            this.SWAccumChipChkBox.Checked = true;
            this.SWAccumChipChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SWAccumChipChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWAccumChipChkBox.Location = new System.Drawing.Point(34, 267);
            this.SWAccumChipChkBox.Name = "SWAccumChipChkBox";
            this.SWAccumChipChkBox.Size = new System.Drawing.Size(108, 36);
            this.SWAccumChipChkBox.TabIndex = 383;
            this.SWAccumChipChkBox.Text = "Accumulated \r\nChip Length\r\n";

            this.SWAccumChipChkBox.UseVisualStyleBackColor = true;
            this.SWAccumChipChkBox.CheckedChanged += new System.EventHandler(this.SWAccumChipChkBox_CheckedChanged);
            // 
            // SWChipWidthChkBox
            // 
            this.SWChipWidthChkBox.AutoSize = true;
            this.SWChipWidthChkBox.Checked = true;
            this.SWChipWidthChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SWChipWidthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipWidthChkBox.Location = new System.Drawing.Point(37, 222);
            this.SWChipWidthChkBox.Name = "SWChipWidthChkBox";
            this.SWChipWidthChkBox.Size = new System.Drawing.Size(61, 20);
            this.SWChipWidthChkBox.TabIndex = 382;
            this.SWChipWidthChkBox.Text = "Width";
            this.SWChipWidthChkBox.UseVisualStyleBackColor = true;
            this.SWChipWidthChkBox.CheckedChanged += new System.EventHandler(this.SWChipWidthChkBox_CheckedChanged);
            // 
            // SWChipLengthChkBox
            // 
            this.SWChipLengthChkBox.AutoSize = true;
            this.SWChipLengthChkBox.Checked = true;
            this.SWChipLengthChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SWChipLengthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipLengthChkBox.Location = new System.Drawing.Point(37, 249);
            this.SWChipLengthChkBox.Name = "SWChipLengthChkBox";
            this.SWChipLengthChkBox.Size = new System.Drawing.Size(67, 20);
            this.SWChipLengthChkBox.TabIndex = 381;
            this.SWChipLengthChkBox.Text = "Length";
            this.SWChipLengthChkBox.UseVisualStyleBackColor = true;
            this.SWChipLengthChkBox.CheckedChanged += new System.EventHandler(this.SWChipLengthChkBox_CheckedChanged);
            // 
            // SWChipAreaChkBox
            // 
            this.SWChipAreaChkBox.AutoSize = true;
            this.SWChipAreaChkBox.Checked = true;
            this.SWChipAreaChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SWChipAreaChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipAreaChkBox.Location = new System.Drawing.Point(37, 197);
            this.SWChipAreaChkBox.Name = "SWChipAreaChkBox";
            this.SWChipAreaChkBox.Size = new System.Drawing.Size(56, 20);
            this.SWChipAreaChkBox.TabIndex = 380;
            this.SWChipAreaChkBox.Text = "Area";
            this.SWChipAreaChkBox.UseVisualStyleBackColor = true;
            this.SWChipAreaChkBox.CheckedChanged += new System.EventHandler(this.SWChipAreaChkBox_CheckedChanged);
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label96.Location = new System.Drawing.Point(201, 250);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(26, 16);
            this.label96.TabIndex = 379;
            this.label96.Text = "μm";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label91.Location = new System.Drawing.Point(23, 303);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(97, 16);
            this.label91.TabIndex = 366;
            this.label91.Text = "Top Threshold";
            // 
            // SWChipTopThresholdTxtBox
            // 
            this.SWChipTopThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipTopThresholdTxtBox.Location = new System.Drawing.Point(140, 300);
            this.SWChipTopThresholdTxtBox.Name = "SWChipTopThresholdTxtBox";
            this.SWChipTopThresholdTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SWChipTopThresholdTxtBox.TabIndex = 367;
            this.SWChipTopThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWChipTopThresholdTxtBox.TextChanged += new System.EventHandler(this.SWChipThresholdTxtBox_TextChanged);
            // 
            // SideWallChipChkBox
            // 
            this.SideWallChipChkBox.AutoSize = true;
            this.SideWallChipChkBox.Checked = true;
            this.SideWallChipChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SideWallChipChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SideWallChipChkBox.Location = new System.Drawing.Point(14, 174);
            this.SideWallChipChkBox.Name = "SideWallChipChkBox";
            this.SideWallChipChkBox.Size = new System.Drawing.Size(115, 20);
            this.SideWallChipChkBox.TabIndex = 368;
            this.SideWallChipChkBox.Text = "Side Wall Chip";
            this.SideWallChipChkBox.UseVisualStyleBackColor = true;
            this.SideWallChipChkBox.CheckedChanged += new System.EventHandler(this.SideWallChipChkBox_CheckedChanged);
            // 
            // SWChipTopThresholdTB
            // 
            this.SWChipTopThresholdTB.AutoSize = false;
            this.SWChipTopThresholdTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.SWChipTopThresholdTB.LargeChange = 25;
            this.SWChipTopThresholdTB.Location = new System.Drawing.Point(21, 323);
            this.SWChipTopThresholdTB.Maximum = 254;
            this.SWChipTopThresholdTB.Name = "SWChipTopThresholdTB";
            this.SWChipTopThresholdTB.Size = new System.Drawing.Size(200, 24);
            this.SWChipTopThresholdTB.TabIndex = 369;
            this.SWChipTopThresholdTB.TickFrequency = 20;
            this.SWChipTopThresholdTB.Value = 140;
            this.SWChipTopThresholdTB.Scroll += new System.EventHandler(this.SWChipThresholdTB_Scroll);
            // 
            // SWChipAreaTxtBox
            // 
            this.SWChipAreaTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipAreaTxtBox.Location = new System.Drawing.Point(139, 197);
            this.SWChipAreaTxtBox.Name = "SWChipAreaTxtBox";
            this.SWChipAreaTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SWChipAreaTxtBox.TabIndex = 372;
            this.SWChipAreaTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SWChipColorCB
            // 
            this.SWChipColorCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SWChipColorCB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipColorCB.FormattingEnabled = true;
            this.SWChipColorCB.Items.AddRange(new object[] {
            "Black",
            "White"});
            this.SWChipColorCB.Location = new System.Drawing.Point(139, 170);
            this.SWChipColorCB.Name = "SWChipColorCB";
            this.SWChipColorCB.Size = new System.Drawing.Size(58, 24);
            this.SWChipColorCB.TabIndex = 376;
            // 
            // SWChipWidthTxtBox
            // 
            this.SWChipWidthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWChipWidthTxtBox.Location = new System.Drawing.Point(139, 222);
            this.SWChipWidthTxtBox.Name = "SWChipWidthTxtBox";
            this.SWChipWidthTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SWChipWidthTxtBox.TabIndex = 370;
            this.SWChipWidthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label93.Location = new System.Drawing.Point(201, 221);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(26, 16);
            this.label93.TabIndex = 375;
            this.label93.Text = "μm";
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label94.Location = new System.Drawing.Point(201, 200);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(30, 16);
            this.label94.TabIndex = 374;
            this.label94.Text = "μm²";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.Location = new System.Drawing.Point(36, 99);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(162, 16);
            this.label83.TabIndex = 356;
            this.label83.Text = "Partition Thickness Check";
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.Location = new System.Drawing.Point(37, 54);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(157, 16);
            this.label82.TabIndex = 355;
            this.label82.Text = "Overall Thickness Check";

            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(36, 122);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(94, 16);
            this.label80.TabIndex = 358;
            this.label80.Text = "No. of Partition";
            // 
            // txbThicknessPartition
            // 
            this.txbThicknessPartition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbThicknessPartition.Location = new System.Drawing.Point(139, 119);
            this.txbThicknessPartition.Name = "txbThicknessPartition";
            this.txbThicknessPartition.Size = new System.Drawing.Size(60, 22);
            this.txbThicknessPartition.TabIndex = 357;
            this.txbThicknessPartition.Text = "5";
            this.txbThicknessPartition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.Location = new System.Drawing.Point(196, 77);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(26, 16);
            this.label79.TabIndex = 356;
            this.label79.Text = "μm";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(86, 77);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(26, 16);
            this.label77.TabIndex = 355;
            this.label77.Text = "μm";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.Location = new System.Drawing.Point(36, 148);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(92, 16);
            this.label72.TabIndex = 147;
            this.label72.Text = "Thickness Diff";
            // 
            // txbMaxThickness
            // 
            this.txbMaxThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbMaxThickness.Location = new System.Drawing.Point(149, 74);
            this.txbMaxThickness.Name = "txbMaxThickness";
            this.txbMaxThickness.Size = new System.Drawing.Size(45, 22);
            this.txbMaxThickness.TabIndex = 82;
            this.txbMaxThickness.Text = "400";
            this.txbMaxThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(201, 148);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(26, 16);
            this.label78.TabIndex = 148;
            this.label78.Text = "μm";
            // 
            // txbMinThickness
            // 
            this.txbMinThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbMinThickness.Location = new System.Drawing.Point(40, 74);
            this.txbMinThickness.Name = "txbMinThickness";
            this.txbMinThickness.Size = new System.Drawing.Size(43, 22);
            this.txbMinThickness.TabIndex = 81;
            this.txbMinThickness.Text = "200";
            this.txbMinThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMaxThickness
            // 
            this.lblMaxThickness.AutoSize = true;
            this.lblMaxThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxThickness.Location = new System.Drawing.Point(117, 77);
            this.lblMaxThickness.Name = "lblMaxThickness";
            this.lblMaxThickness.Size = new System.Drawing.Size(33, 16);
            this.lblMaxThickness.TabIndex = 80;
            this.lblMaxThickness.Text = "Max";
            // 
            // txbThicknessDiff
            // 
            this.txbThicknessDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbThicknessDiff.Location = new System.Drawing.Point(139, 145);
            this.txbThicknessDiff.Name = "txbThicknessDiff";
            this.txbThicknessDiff.Size = new System.Drawing.Size(60, 22);
            this.txbThicknessDiff.TabIndex = 146;
            this.txbThicknessDiff.Text = "100";
            this.txbThicknessDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMinThickness
            // 
            this.lblMinThickness.AutoSize = true;
            this.lblMinThickness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinThickness.Location = new System.Drawing.Point(13, 77);
            this.lblMinThickness.Name = "lblMinThickness";
            this.lblMinThickness.Size = new System.Drawing.Size(29, 16);
            this.lblMinThickness.TabIndex = 79;
            this.lblMinThickness.Text = "Min";
            // 
            // chbUnithickness4Sides
            // 
            this.chbUnithickness4Sides.AutoSize = true;
            this.chbUnithickness4Sides.Checked = true;
            this.chbUnithickness4Sides.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbUnithickness4Sides.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbUnithickness4Sides.Location = new System.Drawing.Point(14, 36);
            this.chbUnithickness4Sides.Name = "chbUnithickness4Sides";
            this.chbUnithickness4Sides.Size = new System.Drawing.Size(115, 20);
            this.chbUnithickness4Sides.TabIndex = 78;
            this.chbUnithickness4Sides.Text = "Unit Thickness";
            this.chbUnithickness4Sides.UseVisualStyleBackColor = true;


            this.groupBox6.Controls.Add(this.EnableBackSideChkBx);


            this.groupBox6.Controls.Add(this.txbCrackLengthBackSideLeftRight);
            this.groupBox6.Controls.Add(this.label160);
            this.groupBox6.Controls.Add(this.label158);


            this.groupBox6.Controls.Add(this.label155);
            this.groupBox6.Controls.Add(this.txbBackSideLengthLeftRightCoverage);
            this.groupBox6.Controls.Add(this.label156);
            this.groupBox6.Controls.Add(this.label152);
            this.groupBox6.Controls.Add(this.txbBackSideLengthTopBtmCoverage);
            this.groupBox6.Controls.Add(this.label138);
            this.groupBox6.Controls.Add(this.label150);
            this.groupBox6.Controls.Add(this.label148);
            this.groupBox6.Controls.Add(this.label151);
            this.groupBox6.Controls.Add(this.label149);
            this.groupBox6.Controls.Add(this.txbCrackLengthBackSideTopBtm);
            this.groupBox6.Controls.Add(this.txbCrackDepthBackSide);
            this.groupBox6.Controls.Add(this.label146);
            this.groupBox6.Controls.Add(this.txbBackSideTolerance);
            this.groupBox6.Controls.Add(this.btnSwAndOrBackSide);
            this.groupBox6.Controls.Add(this.label141);
            this.groupBox6.Controls.Add(this.label147);
            this.groupBox6.Controls.Add(this.label142);
            this.groupBox6.Controls.Add(this.txbBackSideWidthCoverage);
            this.groupBox6.Location = new System.Drawing.Point(11, 40);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(220, 208);
            this.groupBox6.TabIndex = 432;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Back Side";
            // 
            // EnableBackSideChkBx
            // 
            this.EnableBackSideChkBx.AutoSize = true;
            this.EnableBackSideChkBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.EnableBackSideChkBx.Location = new System.Drawing.Point(5, 77);
            this.EnableBackSideChkBx.Name = "EnableBackSideChkBx";
            this.EnableBackSideChkBx.Size = new System.Drawing.Size(135, 20);
            this.EnableBackSideChkBx.TabIndex = 438;
            this.EnableBackSideChkBx.Text = "Enable Back Side";
            this.EnableBackSideChkBx.UseVisualStyleBackColor = true;
            this.EnableBackSideChkBx.CheckedChanged += new System.EventHandler(this.EnableBackSideChkBx_CheckedChanged);
            // 
            // txbCrackLengthBackSideLeftRight
            // 
            this.txbCrackLengthBackSideLeftRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbCrackLengthBackSideLeftRight.Location = new System.Drawing.Point(138, 77);
            this.txbCrackLengthBackSideLeftRight.Name = "txbCrackLengthBackSideLeftRight";
            this.txbCrackLengthBackSideLeftRight.Size = new System.Drawing.Size(50, 22);
            this.txbCrackLengthBackSideLeftRight.TabIndex = 433;
            this.txbCrackLengthBackSideLeftRight.Text = " ";
            this.txbCrackLengthBackSideLeftRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbCrackLengthBackSideLeftRight.Visible = false;
            // 
            // label160
            // 
            this.label160.AutoSize = true;
            this.label160.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label160.Location = new System.Drawing.Point(137, 61);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(80, 16);
            this.label160.TabIndex = 432;
            this.label160.Text = "Length (L/R)";
            this.label160.Visible = false;
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label158.Location = new System.Drawing.Point(190, 83);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(26, 16);
            this.label158.TabIndex = 431;
            this.label158.Text = "μm";
            this.label158.Visible = false;
            // 
            // label155
            // 
            this.label155.AutoSize = true;
            this.label155.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label155.Location = new System.Drawing.Point(192, 164);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(26, 16);
            this.label155.TabIndex = 437;
            this.label155.Text = "μm";
            // 
            // txbBackSideLengthLeftRightCoverage
            // 
            this.txbBackSideLengthLeftRightCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbBackSideLengthLeftRightCoverage.Location = new System.Drawing.Point(140, 161);
            this.txbBackSideLengthLeftRightCoverage.Name = "txbBackSideLengthLeftRightCoverage";
            this.txbBackSideLengthLeftRightCoverage.Size = new System.Drawing.Size(50, 22);
            this.txbBackSideLengthLeftRightCoverage.TabIndex = 436;
            this.txbBackSideLengthLeftRightCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label156.Location = new System.Drawing.Point(104, 143);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(114, 16);
            this.label156.TabIndex = 435;
            this.label156.Text = "Zone Length (L/R)";
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label152.Location = new System.Drawing.Point(192, 121);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(26, 16);
            this.label152.TabIndex = 434;
            this.label152.Text = "μm";
            // 
            // txbBackSideLengthTopBtmCoverage
            // 
            this.txbBackSideLengthTopBtmCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbBackSideLengthTopBtmCoverage.Location = new System.Drawing.Point(140, 118);
            this.txbBackSideLengthTopBtmCoverage.Name = "txbBackSideLengthTopBtmCoverage";
            this.txbBackSideLengthTopBtmCoverage.Size = new System.Drawing.Size(50, 22);
            this.txbBackSideLengthTopBtmCoverage.TabIndex = 433;
            this.txbBackSideLengthTopBtmCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label138.Location = new System.Drawing.Point(58, 121);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(26, 16);
            this.label138.TabIndex = 432;
            this.label138.Text = "μm";
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label150.Location = new System.Drawing.Point(103, 99);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(115, 16);
            this.label150.TabIndex = 425;
            this.label150.Text = "Zone Length (T/B)";
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label148.Location = new System.Drawing.Point(57, 39);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(26, 16);
            this.label148.TabIndex = 424;
            this.label148.Text = "μm";
            this.label148.Visible = false;
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label151.Location = new System.Drawing.Point(4, 99);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(78, 16);
            this.label151.TabIndex = 424;
            this.label151.Text = "Zone Depth";
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label149.Location = new System.Drawing.Point(5, 16);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(44, 16);
            this.label149.TabIndex = 425;
            this.label149.Text = "Depth";
            this.label149.Visible = false;
            // 
            // txbCrackLengthBackSideTopBtm
            // 
            this.txbCrackLengthBackSideTopBtm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbCrackLengthBackSideTopBtm.Location = new System.Drawing.Point(140, 36);
            this.txbCrackLengthBackSideTopBtm.Name = "txbCrackLengthBackSideTopBtm";
            this.txbCrackLengthBackSideTopBtm.Size = new System.Drawing.Size(50, 22);
            this.txbCrackLengthBackSideTopBtm.TabIndex = 427;
            this.txbCrackLengthBackSideTopBtm.Text = " ";
            this.txbCrackLengthBackSideTopBtm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbCrackLengthBackSideTopBtm.Visible = false;
            // 
            // txbCrackDepthBackSide
            // 
            this.txbCrackDepthBackSide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbCrackDepthBackSide.Location = new System.Drawing.Point(5, 36);
            this.txbCrackDepthBackSide.Name = "txbCrackDepthBackSide";
            this.txbCrackDepthBackSide.Size = new System.Drawing.Size(50, 22);
            this.txbCrackDepthBackSide.TabIndex = 423;
            this.txbCrackDepthBackSide.Text = " ";
            this.txbCrackDepthBackSide.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbCrackDepthBackSide.Visible = false;
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label146.Location = new System.Drawing.Point(192, 39);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(26, 16);
            this.label146.TabIndex = 428;
            this.label146.Text = "μm";
            this.label146.Visible = false;
            // 
            // txbBackSideTolerance
            // 
            this.txbBackSideTolerance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbBackSideTolerance.Location = new System.Drawing.Point(6, 161);
            this.txbBackSideTolerance.Name = "txbBackSideTolerance";
            this.txbBackSideTolerance.Size = new System.Drawing.Size(50, 22);
            this.txbBackSideTolerance.TabIndex = 413;
            this.txbBackSideTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnSwAndOrBackSide
            // 
            this.btnSwAndOrBackSide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwAndOrBackSide.Location = new System.Drawing.Point(86, 35);
            this.btnSwAndOrBackSide.Name = "btnSwAndOrBackSide";
            this.btnSwAndOrBackSide.Size = new System.Drawing.Size(40, 23);
            this.btnSwAndOrBackSide.TabIndex = 426;
            this.btnSwAndOrBackSide.Text = "AND";
            this.btnSwAndOrBackSide.UseVisualStyleBackColor = true;
            this.btnSwAndOrBackSide.Visible = false;
            this.btnSwAndOrBackSide.Click += new System.EventHandler(this.btnSwAndOrBackSide_Click);
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label141.Location = new System.Drawing.Point(5, 145);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(70, 16);
            this.label141.TabIndex = 414;
            this.label141.Text = "Tolerance";
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label147.Location = new System.Drawing.Point(137, 16);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(81, 16);
            this.label147.TabIndex = 429;
            this.label147.Text = "Length (T/B)";
            this.label147.Visible = false;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label142.Location = new System.Drawing.Point(58, 164);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(26, 16);
            this.label142.TabIndex = 415;
            this.label142.Text = "μm";
            // 
            // txbBackSideWidthCoverage
            // 
            this.txbBackSideWidthCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbBackSideWidthCoverage.Location = new System.Drawing.Point(6, 118);
            this.txbBackSideWidthCoverage.Name = "txbBackSideWidthCoverage";
            this.txbBackSideWidthCoverage.Size = new System.Drawing.Size(50, 22);
            this.txbBackSideWidthCoverage.TabIndex = 407;
            this.txbBackSideWidthCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // 
            // SWCrackGB
            // 
            this.SWCrackGB.Controls.Add(this.txb5SCrackThreshold);
            this.SWCrackGB.Controls.Add(this.trb5SCrackThreshold);

            this.SWCrackGB.Controls.Add(this.label145);
            this.SWCrackGB.Controls.Add(this.label130);
            this.SWCrackGB.Controls.Add(this.label129);
            this.SWCrackGB.Controls.Add(this.SWCrackLengthTxtBox);
            this.SWCrackGB.Controls.Add(this.label127);
            this.SWCrackGB.Controls.Add(this.SWCrackWidthTxtBox);
            this.SWCrackGB.Controls.Add(this.label128);
            this.SWCrackGB.Controls.Add(this.SideWallCrackChkBox);
            this.SWCrackGB.Controls.Add(this.txbCrackDepth2);
            this.SWCrackGB.Controls.Add(this.label87);
            this.SWCrackGB.Controls.Add(this.label86);
            this.SWCrackGB.Controls.Add(this.txbUnitCoverage);
            this.SWCrackGB.Controls.Add(this.label85);
            this.SWCrackGB.Controls.Add(this.label84);
            this.SWCrackGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWCrackGB.Location = new System.Drawing.Point(13, 0);
            this.SWCrackGB.Name = "SWCrackGB";
            this.SWCrackGB.Size = new System.Drawing.Size(235, 519);
            this.SWCrackGB.TabIndex = 355;
            this.SWCrackGB.TabStop = false;
            this.SWCrackGB.Text = "Side Wall Crack Setting";
            // 
            // txb5SCrackThreshold
            // 
            this.txb5SCrackThreshold.Location = new System.Drawing.Point(170, 63);
            this.txb5SCrackThreshold.Name = "txb5SCrackThreshold";
            this.txb5SCrackThreshold.ReadOnly = true;
            this.txb5SCrackThreshold.Size = new System.Drawing.Size(51, 22);
            this.txb5SCrackThreshold.TabIndex = 436;
            // 
            // trb5SCrackThreshold
            // 
            this.trb5SCrackThreshold.AutoSize = false;
            this.trb5SCrackThreshold.Location = new System.Drawing.Point(23, 61);
            this.trb5SCrackThreshold.Maximum = 30;
            this.trb5SCrackThreshold.Minimum = 1;
            this.trb5SCrackThreshold.Name = "trb5SCrackThreshold";
            this.trb5SCrackThreshold.Size = new System.Drawing.Size(147, 26);
            this.trb5SCrackThreshold.TabIndex = 435;
            this.trb5SCrackThreshold.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trb5SCrackThreshold.Value = 10;
            this.trb5SCrackThreshold.Scroll += new System.EventHandler(this.trb5SCrackThreshold_Scroll);
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Location = new System.Drawing.Point(18, 41);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(149, 16);
            this.label145.TabIndex = 434;
            this.label145.Text = "Crack Threshold (1 - 30)";
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label130.Location = new System.Drawing.Point(26, 159);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(86, 16);
            this.label130.TabIndex = 391;
            this.label130.Text = "Crack Length";
            this.label130.Visible = false;
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label129.Location = new System.Drawing.Point(26, 135);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(80, 16);
            this.label129.TabIndex = 390;
            this.label129.Text = "Crack Width";
            this.label129.Visible = false;
            // 
            // SWCrackLengthTxtBox
            // 
            this.SWCrackLengthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWCrackLengthTxtBox.Location = new System.Drawing.Point(130, 156);
            this.SWCrackLengthTxtBox.Name = "SWCrackLengthTxtBox";
            this.SWCrackLengthTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SWCrackLengthTxtBox.TabIndex = 388;
            this.SWCrackLengthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWCrackLengthTxtBox.Visible = false;
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label127.Location = new System.Drawing.Point(192, 159);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(26, 16);
            this.label127.TabIndex = 389;
            this.label127.Text = "μm";
            this.label127.Visible = false;
            // 
            // SWCrackWidthTxtBox
            // 
            this.SWCrackWidthTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SWCrackWidthTxtBox.Location = new System.Drawing.Point(130, 131);
            this.SWCrackWidthTxtBox.Name = "SWCrackWidthTxtBox";
            this.SWCrackWidthTxtBox.Size = new System.Drawing.Size(60, 22);
            this.SWCrackWidthTxtBox.TabIndex = 386;
            this.SWCrackWidthTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SWCrackWidthTxtBox.Visible = false;
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label128.Location = new System.Drawing.Point(192, 134);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(26, 16);
            this.label128.TabIndex = 387;
            this.label128.Text = "μm";
            this.label128.Visible = false;
            // 
            // SideWallCrackChkBox
            // 
            this.SideWallCrackChkBox.AutoSize = true;
            this.SideWallCrackChkBox.Checked = true;
            this.SideWallCrackChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SideWallCrackChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SideWallCrackChkBox.Location = new System.Drawing.Point(9, 20);
            this.SideWallCrackChkBox.Name = "SideWallCrackChkBox";
            this.SideWallCrackChkBox.Size = new System.Drawing.Size(123, 20);
            this.SideWallCrackChkBox.TabIndex = 359;
            this.SideWallCrackChkBox.Text = "Side Wall Crack";
            this.SideWallCrackChkBox.UseVisualStyleBackColor = true;
            this.SideWallCrackChkBox.CheckedChanged += new System.EventHandler(this.chbSideWallCrack_CheckedChanged);
            // 
            // txbCrackDepth2
            // 
            this.txbCrackDepth2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbCrackDepth2.Location = new System.Drawing.Point(130, 107);
            this.txbCrackDepth2.Name = "txbCrackDepth2";
            this.txbCrackDepth2.Size = new System.Drawing.Size(60, 22);
            this.txbCrackDepth2.TabIndex = 360;
            this.txbCrackDepth2.Text = " ";
            this.txbCrackDepth2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbCrackDepth2.Visible = false;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.Location = new System.Drawing.Point(192, 112);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(26, 16);
            this.label87.TabIndex = 361;
            this.label87.Text = "μm";
            this.label87.Visible = false;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.Location = new System.Drawing.Point(26, 110);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(82, 16);
            this.label86.TabIndex = 362;
            this.label86.Text = "Crack Depth";
            this.label86.Visible = false;
            // 
            // txbUnitCoverage
            // 
            this.txbUnitCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbUnitCoverage.Location = new System.Drawing.Point(130, 182);
            this.txbUnitCoverage.Name = "txbUnitCoverage";
            this.txbUnitCoverage.Size = new System.Drawing.Size(60, 22);
            this.txbUnitCoverage.TabIndex = 363;
            this.txbUnitCoverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbUnitCoverage.Visible = false;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label85.Location = new System.Drawing.Point(18, 185);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(94, 16);
            this.label85.TabIndex = 364;
            this.label85.Text = "Unit Coverage";
            this.label85.Visible = false;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label84.Location = new System.Drawing.Point(192, 184);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(20, 16);
            this.label84.TabIndex = 365;
            this.label84.Text = "%";
            this.label84.Visible = false;

            // 
            // btn5SCrack
            // 
            this.btn5SCrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5SCrack.Location = new System.Drawing.Point(129, 526);
            this.btn5SCrack.Name = "btn5SCrack";
            this.btn5SCrack.Size = new System.Drawing.Size(113, 30);
            this.btn5SCrack.TabIndex = 405;
            this.btn5SCrack.Text = "Side Wall Crack";
            this.btn5SCrack.UseVisualStyleBackColor = true;
            this.btn5SCrack.Click += new System.EventHandler(this.btn5SCrack_Click);
            // 
            // btn5SMain
            // 
            this.btn5SMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn5SMain.Location = new System.Drawing.Point(94, 562);
            this.btn5SMain.Name = "btn5SMain";
            this.btn5SMain.Size = new System.Drawing.Size(75, 30);
            this.btn5SMain.TabIndex = 354;
            this.btn5SMain.Text = "Main";
            this.btn5SMain.UseVisualStyleBackColor = true;
            this.btn5SMain.Click += new System.EventHandler(this.btn5SMain_Click);
            // btn5SChip
            // 
            this.btn5SChip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            #endregion

        }


    }
}
