using System;
using System.Windows.Forms;
using System.Drawing;
using VisionCommon;
using VisionCommon.Interface;
using Euresys.Open_eVision_2_8;

namespace BRITETO
{
	public partial class PRTForm : Form, IVisionModule
	{
		private void InitializeComponentPart3()
		{
this.OffsetYMicronLbl.Text = "μm";
this.SetOffsetYTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SetOffsetYTxtBox.Location = new System.Drawing.Point(151, 165);
this.SetOffsetYTxtBox.Name = "SetOffsetYTxtBox";
this.SetOffsetYTxtBox.Size = new System.Drawing.Size(44, 22);
this.SetOffsetYTxtBox.TabIndex = 454;
this.SetOffsetYTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.SetOffsetXTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SetOffsetXTxtBox.Location = new System.Drawing.Point(85, 165);
this.SetOffsetXTxtBox.Name = "SetOffsetXTxtBox";
this.SetOffsetXTxtBox.Size = new System.Drawing.Size(44, 22);
this.SetOffsetXTxtBox.TabIndex = 453;
this.SetOffsetXTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.OffsetChkBox.AutoSize = true;
this.OffsetChkBox.Checked = true;
this.OffsetChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.OffsetChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.OffsetChkBox.Location = new System.Drawing.Point(8, 166);
this.OffsetChkBox.Name = "OffsetChkBox";
this.OffsetChkBox.Size = new System.Drawing.Size(61, 20);
this.OffsetChkBox.TabIndex = 452;
this.OffsetChkBox.Text = "Offset";
this.OffsetChkBox.UseVisualStyleBackColor = true;
this.OffsetChkBox.CheckedChanged += new System.EventHandler(this.OffsetChkBox_CheckedChanged);
this.label119.AutoSize = true;
this.label119.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label119.Location = new System.Drawing.Point(198, 49);
this.label119.Name = "label119";
this.label119.Size = new System.Drawing.Size(20, 16);
this.label119.TabIndex = 317;
this.label119.Text = "%";
this.label118.AutoSize = true;
this.label118.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label118.Location = new System.Drawing.Point(24, 49);
this.label118.Name = "label118";
this.label118.Size = new System.Drawing.Size(46, 16);
this.label118.TabIndex = 316;
this.label118.Text = "Empty";
this.SetEmptyTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SetEmptyTxtBox.Location = new System.Drawing.Point(136, 46);
this.SetEmptyTxtBox.Name = "SetEmptyTxtBox";
this.SetEmptyTxtBox.Size = new System.Drawing.Size(60, 22);
this.SetEmptyTxtBox.TabIndex = 315;
this.SetEmptyTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.label108.AutoSize = true;
this.label108.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label108.Location = new System.Drawing.Point(196, 225);
this.label108.Name = "label108";
this.label108.Size = new System.Drawing.Size(26, 16);
this.label108.TabIndex = 314;
this.label108.Text = "μm";
this.label109.AutoSize = true;
this.label109.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label109.Location = new System.Drawing.Point(8, 226);
this.label109.Name = "label109";
this.label109.Size = new System.Drawing.Size(121, 16);
this.label109.TabIndex = 313;
this.label109.Text = "ROI Compensation";
this.CrackCompensationTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.CrackCompensationTxtBox.Location = new System.Drawing.Point(133, 222);
this.CrackCompensationTxtBox.Name = "CrackCompensationTxtBox";
this.CrackCompensationTxtBox.Size = new System.Drawing.Size(60, 22);
this.CrackCompensationTxtBox.TabIndex = 312;
this.CrackCompensationTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.label49.AutoSize = true;
this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label49.Location = new System.Drawing.Point(8, 141);
this.label49.Name = "label49";
this.label49.Size = new System.Drawing.Size(32, 16);
this.label49.TabIndex = 126;
this.label49.Text = "Min.";
this.label50.AutoSize = true;
this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label50.Location = new System.Drawing.Point(113, 141);
this.label50.Name = "label50";
this.label50.Size = new System.Drawing.Size(36, 16);
this.label50.TabIndex = 125;
this.label50.Text = "Max.";
this.SetMaxDieSizeTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SetMaxDieSizeTxtBox.Location = new System.Drawing.Point(152, 138);
this.SetMaxDieSizeTxtBox.Name = "SetMaxDieSizeTxtBox";
this.SetMaxDieSizeTxtBox.Size = new System.Drawing.Size(44, 22);
this.SetMaxDieSizeTxtBox.TabIndex = 124;
this.SetMaxDieSizeTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.label51.AutoSize = true;
this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label51.Location = new System.Drawing.Point(198, 141);
this.label51.Name = "label51";
this.label51.Size = new System.Drawing.Size(26, 16);
this.label51.TabIndex = 123;
this.label51.Text = "μm";
this.CrackThresholdTB.AutoSize = false;
this.CrackThresholdTB.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
this.CrackThresholdTB.LargeChange = 25;
this.CrackThresholdTB.Location = new System.Drawing.Point(11, 276);
this.CrackThresholdTB.Maximum = 254;
this.CrackThresholdTB.Name = "CrackThresholdTB";
this.CrackThresholdTB.Size = new System.Drawing.Size(200, 40);
this.CrackThresholdTB.TabIndex = 117;
this.CrackThresholdTB.TickFrequency = 20;
this.CrackThresholdTB.Value = 140;
this.CrackThresholdTB.Scroll += new System.EventHandler(this.CrackThresholdTB_Scroll);
this.label38.AutoSize = true;
this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label38.Location = new System.Drawing.Point(19, 254);
this.label38.Name = "label38";
this.label38.Size = new System.Drawing.Size(107, 16);
this.label38.TabIndex = 116;
this.label38.Text = "Crack Threshold";
this.CrackThresholdTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.CrackThresholdTxtBox.Location = new System.Drawing.Point(133, 251);
this.CrackThresholdTxtBox.Name = "CrackThresholdTxtBox";
this.CrackThresholdTxtBox.Size = new System.Drawing.Size(60, 22);
this.CrackThresholdTxtBox.TabIndex = 115;
this.CrackThresholdTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.CrackThresholdTxtBox.TextChanged += new System.EventHandler(this.CrackThresholdTxtBox_TextChanged);
this.chbBump.AutoSize = true;
this.chbBump.Checked = true;
this.chbBump.CheckState = System.Windows.Forms.CheckState.Checked;
this.chbBump.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.chbBump.Location = new System.Drawing.Point(8, 317);
this.chbBump.Name = "chbBump";
this.chbBump.Size = new System.Drawing.Size(62, 20);
this.chbBump.TabIndex = 101;
this.chbBump.Text = "Bump";
this.chbBump.UseVisualStyleBackColor = true;
this.chbBump.CheckedChanged += new System.EventHandler(this.chbBump_CheckedChanged);
this.chbSubROI.AutoSize = true;
this.chbSubROI.Checked = true;
this.chbSubROI.CheckState = System.Windows.Forms.CheckState.Checked;
this.chbSubROI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.chbSubROI.Location = new System.Drawing.Point(8, 70);
this.chbSubROI.Name = "chbSubROI";
this.chbSubROI.Size = new System.Drawing.Size(74, 20);
this.chbSubROI.TabIndex = 99;
this.chbSubROI.Text = "SubROI";
this.chbSubROI.UseVisualStyleBackColor = true;
this.chbSubROI.CheckedChanged += new System.EventHandler(this.chbSubROI_CheckedChanged);
this.label18.AutoSize = true;
this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label18.Location = new System.Drawing.Point(199, 22);
this.label18.Name = "label18";
this.label18.Size = new System.Drawing.Size(20, 16);
this.label18.TabIndex = 70;
this.label18.Text = "%";
this.label31.AutoSize = true;
this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label31.Location = new System.Drawing.Point(87, 141);
this.label31.Name = "label31";
this.label31.Size = new System.Drawing.Size(26, 16);
this.label31.TabIndex = 53;
this.label31.Text = "μm";
this.SetMinDieSizeTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SetMinDieSizeTxtBox.Location = new System.Drawing.Point(41, 138);
this.SetMinDieSizeTxtBox.Name = "SetMinDieSizeTxtBox";
this.SetMinDieSizeTxtBox.Size = new System.Drawing.Size(44, 22);
this.SetMinDieSizeTxtBox.TabIndex = 52;
this.SetMinDieSizeTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.DieSizeChkBox.AutoSize = true;
this.DieSizeChkBox.Checked = true;
this.DieSizeChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.DieSizeChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.DieSizeChkBox.Location = new System.Drawing.Point(8, 119);
this.DieSizeChkBox.Name = "DieSizeChkBox";
this.DieSizeChkBox.Size = new System.Drawing.Size(100, 20);
this.DieSizeChkBox.TabIndex = 51;
this.DieSizeChkBox.Text = "Die Size Tol";
this.DieSizeChkBox.UseVisualStyleBackColor = true;
this.DieSizeChkBox.CheckedChanged += new System.EventHandler(this.DieSizeChkBox_CheckedChanged);
this.AngleChkBox.AutoSize = true;
this.AngleChkBox.Checked = true;
this.AngleChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.AngleChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.AngleChkBox.Location = new System.Drawing.Point(8, 93);
this.AngleChkBox.Name = "AngleChkBox";
this.AngleChkBox.Size = new System.Drawing.Size(62, 20);
this.AngleChkBox.TabIndex = 0;
this.AngleChkBox.Text = "Angle";
this.AngleChkBox.UseVisualStyleBackColor = true;
this.ScoreChkBox.AutoSize = true;
this.ScoreChkBox.Checked = true;
this.ScoreChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.ScoreChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.ScoreChkBox.Location = new System.Drawing.Point(8, 22);
this.ScoreChkBox.Name = "ScoreChkBox";
this.ScoreChkBox.Size = new System.Drawing.Size(63, 20);
this.ScoreChkBox.TabIndex = 2;
this.ScoreChkBox.Text = "Score";
this.ScoreChkBox.UseVisualStyleBackColor = true;
this.ScoreChkBox.CheckedChanged += new System.EventHandler(this.ScoreChkBox_CheckedChanged);
this.SetAngleTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SetAngleTxtBox.Location = new System.Drawing.Point(136, 90);
this.SetAngleTxtBox.Name = "SetAngleTxtBox";
this.SetAngleTxtBox.Size = new System.Drawing.Size(60, 22);
this.SetAngleTxtBox.TabIndex = 1;
this.SetAngleTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.SetScoreTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SetScoreTxtBox.Location = new System.Drawing.Point(136, 19);
this.SetScoreTxtBox.Name = "SetScoreTxtBox";
this.SetScoreTxtBox.Size = new System.Drawing.Size(60, 22);
this.SetScoreTxtBox.TabIndex = 3;
this.SetScoreTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.label6.AutoSize = true;
this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label6.Location = new System.Drawing.Point(196, 197);
this.label6.Name = "label6";
this.label6.Size = new System.Drawing.Size(26, 16);
this.label6.TabIndex = 41;
this.label6.Text = "μm";
this.SetCrackTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SetCrackTxtBox.Location = new System.Drawing.Point(133, 195);
this.SetCrackTxtBox.Name = "SetCrackTxtBox";
this.SetCrackTxtBox.Size = new System.Drawing.Size(60, 22);
this.SetCrackTxtBox.TabIndex = 40;
this.SetCrackTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.CrackChkBox.AutoSize = true;
this.CrackChkBox.Checked = true;
this.CrackChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.CrackChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.CrackChkBox.Location = new System.Drawing.Point(8, 197);
this.CrackChkBox.Name = "CrackChkBox";
this.CrackChkBox.Size = new System.Drawing.Size(62, 20);
this.CrackChkBox.TabIndex = 6;
this.CrackChkBox.Text = "Crack";
this.CrackChkBox.UseVisualStyleBackColor = true;
this.CrackChkBox.CheckedChanged += new System.EventHandler(this.CrackChkBox_CheckedChanged);
this.label16.AutoSize = true;
this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label16.Location = new System.Drawing.Point(199, 93);
this.label16.Name = "label16";
this.label16.Size = new System.Drawing.Size(12, 16);
this.label16.TabIndex = 30;
this.label16.Text = "°";
this.SetAngleShiftTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SetAngleShiftTxtBox.Location = new System.Drawing.Point(124, 575);
this.SetAngleShiftTxtBox.Name = "SetAngleShiftTxtBox";
this.SetAngleShiftTxtBox.Size = new System.Drawing.Size(85, 20);
this.SetAngleShiftTxtBox.TabIndex = 74;
this.SetAngleShiftTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.SetAngleShiftTxtBox.Visible = false;
this.label12.AutoSize = true;
this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label12.Location = new System.Drawing.Point(69, 555);
this.label12.Name = "label12";
this.label12.Size = new System.Drawing.Size(11, 13);
this.label12.TabIndex = 75;
this.label12.Text = "°";
this.label12.Visible = false;
this.label13.AutoSize = true;
this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
this.label13.Location = new System.Drawing.Point(41, 583);
this.label13.Name = "label13";
this.label13.Size = new System.Drawing.Size(58, 13);
this.label13.TabIndex = 98;
this.label13.Text = "Angle Shift";
this.label13.Visible = false;
this.label2.AutoSize = true;
this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label2.Location = new System.Drawing.Point(21, 580);
this.label2.Name = "label2";
this.label2.Size = new System.Drawing.Size(79, 13);
this.label2.TabIndex = 34;
this.label2.Text = "Pixel Sensitivity";
this.label2.Visible = false;
this.PixelSensTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.PixelSensTxtBox.Location = new System.Drawing.Point(85, 568);
this.PixelSensTxtBox.Name = "PixelSensTxtBox";
this.PixelSensTxtBox.Size = new System.Drawing.Size(85, 20);
this.PixelSensTxtBox.TabIndex = 35;
this.PixelSensTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.PixelSensTxtBox.Visible = false;
this.EmptyChkBox.AutoSize = true;
this.EmptyChkBox.Checked = true;
this.EmptyChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.EmptyChkBox.Enabled = false;
this.EmptyChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.EmptyChkBox.Location = new System.Drawing.Point(24, 560);
this.EmptyChkBox.Name = "EmptyChkBox";
this.EmptyChkBox.Size = new System.Drawing.Size(55, 17);
this.EmptyChkBox.TabIndex = 38;
this.EmptyChkBox.Text = "Empty";
this.EmptyChkBox.UseVisualStyleBackColor = true;
this.EmptyChkBox.Visible = false;
this.label14.AutoSize = true;
this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label14.Location = new System.Drawing.Point(55, 550);
this.label14.Name = "label14";
this.label14.Size = new System.Drawing.Size(15, 13);
this.label14.TabIndex = 69;
this.label14.Text = "%";
this.label14.Visible = false;
this.ContamCompensationTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.ContamCompensationTxtBox.Location = new System.Drawing.Point(132, 581);
this.ContamCompensationTxtBox.Name = "ContamCompensationTxtBox";
this.ContamCompensationTxtBox.Size = new System.Drawing.Size(79, 20);
this.ContamCompensationTxtBox.TabIndex = 139;
this.ContamCompensationTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.ContamCompensationTxtBox.Visible = false;
this.label57.AutoSize = true;
this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label57.Location = new System.Drawing.Point(24, 584);
this.label57.Name = "label57";
this.label57.Size = new System.Drawing.Size(99, 13);
this.label57.TabIndex = 140;
this.label57.Text = "ROI Compensation ";
this.label57.Visible = false;
this.label55.AutoSize = true;
this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label55.Location = new System.Drawing.Point(79, 551);
this.label55.Name = "label55";
this.label55.Size = new System.Drawing.Size(21, 13);
this.label55.TabIndex = 141;
this.label55.Text = "μm";
this.label55.Visible = false;
this.tpSettingSubROIs.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
this.tpSettingSubROIs.Controls.Add(this.btnSettingMain);
this.tpSettingSubROIs.Location = new System.Drawing.Point(4, 4);
this.tpSettingSubROIs.Name = "tpSettingSubROIs";
this.tpSettingSubROIs.Padding = new System.Windows.Forms.Padding(3);
this.tpSettingSubROIs.Size = new System.Drawing.Size(258, 594);
this.tpSettingSubROIs.TabIndex = 1;
this.tpSettingSubROIs.Text = "SubROIs";
this.btnSettingMain.Font = new System.Drawing.Font("Microsoft Sans Serif",
9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnSettingMain.Location = new System.Drawing.Point(101, 490);
this.btnSettingMain.Name = "btnSettingMain";
this.btnSettingMain.Size = new System.Drawing.Size(75, 30);
this.btnSettingMain.TabIndex = 273;
this.btnSettingMain.Text = "Main";
this.btnSettingMain.UseVisualStyleBackColor = true;
this.btnSettingMain.Click += new System.EventHandler(this.btnSettingMain_Click);
this.tpSettingBGA.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
this.tpSettingBGA.Controls.Add(this.SetMissingBumpThresTB);
this.tpSettingBGA.Controls.Add(this.label81);
this.tpSettingBGA.Controls.Add(this.SetMissingBumpThresTxtBox);
this.tpSettingBGA.Controls.Add(this.MinHeightTolTxtBox);
this.tpSettingBGA.Controls.Add(this.MaxHeightTolTxtBox);
this.tpSettingBGA.Controls.Add(this.label70);
this.tpSettingBGA.Controls.Add(this.CoplanarityNameLbl);
this.tpSettingBGA.Controls.Add(this.BGACoplanarityChkBox);
this.tpSettingBGA.Controls.Add(this.LengthumLbl);
this.tpSettingBGA.Controls.Add(this.LengthMinTxtBox);
this.tpSettingBGA.Controls.Add(this.LengthMaxTxtBox);
this.tpSettingBGA.Controls.Add(this.WidthMinTxtBox);
this.tpSettingBGA.Controls.Add(this.WidthMaxTxtBox);
this.tpSettingBGA.Controls.Add(this.BGALengthChkBox);
this.tpSettingBGA.Controls.Add(this.LengthLbl);
this.tpSettingBGA.Controls.Add(this.BGAWidthChkBox);
this.tpSettingBGA.Controls.Add(this.WidthLbl);
this.tpSettingBGA.Controls.Add(this.BGABrokenBumpChkBox);
this.tpSettingBGA.Controls.Add(this.BGAMissingBumpChkBox);
this.tpSettingBGA.Controls.Add(this.BGAExtraBumpChkBox);
this.tpSettingBGA.Controls.Add(this.label66);
this.tpSettingBGA.Controls.Add(this.label65);
this.tpSettingBGA.Controls.Add(this.label64);
this.tpSettingBGA.Controls.Add(this.BGARoundnessChkBox);
this.tpSettingBGA.Controls.Add(this.BGAPitchYChkBox);
this.tpSettingBGA.Controls.Add(this.BGAPitchXChkBox);
this.tpSettingBGA.Controls.Add(this.BGAOffsetChkBox);
this.tpSettingBGA.Controls.Add(this.BGAAreaChkBox);
this.tpSettingBGA.Controls.Add(this.BGADiameterChkBox);
this.tpSettingBGA.Controls.Add(this.lblMaxRoundness);
this.tpSettingBGA.Controls.Add(this.lblOffsetMin);
this.tpSettingBGA.Controls.Add(this.btnSaveBGA);
this.tpSettingBGA.Controls.Add(this.btnSettingBGAMain);
this.tpSettingBGA.Controls.Add(this.label40);
this.tpSettingBGA.Controls.Add(this.RoundnessMinTxtBox);
this.tpSettingBGA.Controls.Add(this.PitchYMinTxtBox);
this.tpSettingBGA.Controls.Add(this.PitchYMaxTxtBox);
this.tpSettingBGA.Controls.Add(this.PitchXMinTxtBox);
this.tpSettingBGA.Controls.Add(this.PitchXMaxTxtBox);
this.tpSettingBGA.Controls.Add(this.OffsetMaxTxtBox);
this.tpSettingBGA.Controls.Add(this.AreaMinTxtBox);
this.tpSettingBGA.Controls.Add(this.AreaMaxTxtBox);
this.tpSettingBGA.Controls.Add(this.DiameterMinTxtBox);
this.tpSettingBGA.Controls.Add(this.DiameterMaxTxtBox);
this.tpSettingBGA.Controls.Add(this.label15);
this.tpSettingBGA.Controls.Add(this.label20);
this.tpSettingBGA.Controls.Add(this.label25);
this.tpSettingBGA.Controls.Add(this.label46);
this.tpSettingBGA.Controls.Add(this.label43);
this.tpSettingBGA.Controls.Add(this.label30);
this.tpSettingBGA.Controls.Add(this.RoundnessLbl);
this.tpSettingBGA.Controls.Add(this.label32);
this.tpSettingBGA.Controls.Add(this.label7);
this.tpSettingBGA.Controls.Add(this.label21);
this.tpSettingBGA.Controls.Add(this.label35);
this.tpSettingBGA.Controls.Add(this.label36);
this.tpSettingBGA.Controls.Add(this.label37);
this.tpSettingBGA.Controls.Add(this.DiameterLbl);
this.tpSettingBGA.Location = new System.Drawing.Point(4, 4);
this.tpSettingBGA.Name = "tpSettingBGA";
this.tpSettingBGA.Padding = new System.Windows.Forms.Padding(3);
this.tpSettingBGA.Size = new System.Drawing.Size(258, 594);
this.tpSettingBGA.TabIndex = 2;
this.tpSettingBGA.Text = "Bump";
this.SetMissingBumpThresTB.AutoSize = false;
this.SetMissingBumpThresTB.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
this.SetMissingBumpThresTB.LargeChange = 25;
this.SetMissingBumpThresTB.Location = new System.Drawing.Point(23, 261);
this.SetMissingBumpThresTB.Maximum = 254;
this.SetMissingBumpThresTB.Name = "SetMissingBumpThresTB";
this.SetMissingBumpThresTB.Size = new System.Drawing.Size(200, 15);
this.SetMissingBumpThresTB.TabIndex = 415;
this.SetMissingBumpThresTB.TickFrequency = 20;
this.SetMissingBumpThresTB.Value = 140;
this.SetMissingBumpThresTB.Scroll += new System.EventHandler(this.SetMissingBumpThresTB_Scroll);
this.label81.AutoSize = true;
this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label81.Location = new System.Drawing.Point(35, 239);
this.label81.Name = "label81";
this.label81.Size = new System.Drawing.Size(54, 13);
this.label81.TabIndex = 414;
this.label81.Text = "Threshold";
this.SetMissingBumpThresTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.SetMissingBumpThresTxtBox.Location = new System.Drawing.Point(125, 236);
this.SetMissingBumpThresTxtBox.Name = "SetMissingBumpThresTxtBox";
this.SetMissingBumpThresTxtBox.Size = new System.Drawing.Size(80, 20);
this.SetMissingBumpThresTxtBox.TabIndex = 413;
this.SetMissingBumpThresTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.SetMissingBumpThresTxtBox.TextChanged += new System.EventHandler(this.SetMissingBumpThresTxtBox_TextChanged);
this.MinHeightTolTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.MinHeightTolTxtBox.Location = new System.Drawing.Point(160, 191);
this.MinHeightTolTxtBox.Name = "MinHeightTolTxtBox";
this.MinHeightTolTxtBox.Size = new System.Drawing.Size(70, 20);
this.MinHeightTolTxtBox.TabIndex = 408;
this.MinHeightTolTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.MaxHeightTolTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif",
8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.MaxHeightTolTxtBox.Location = new System.Drawing.Point(91, 191);
this.MaxHeightTolTxtBox.Name = "MaxHeightTolTxtBox";
this.MaxHeightTolTxtBox.Size = new System.Drawing.Size(70, 20);
this.MaxHeightTolTxtBox.TabIndex = 407;
this.MaxHeightTolTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label70.Location = new System.Drawing.Point(228, 190);
this.label70.Name = "label70";
this.label70.Size = new System.Drawing.Size(26, 20);
this.label70.TabIndex = 409;
this.label70.Text = "μm";
this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.CoplanarityNameLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.CoplanarityNameLbl.Location = new System.Drawing.Point(26, 191);
this.CoplanarityNameLbl.Name = "CoplanarityNameLbl";
this.CoplanarityNameLbl.Size = new System.Drawing.Size(66, 20);
this.CoplanarityNameLbl.TabIndex = 404;
this.CoplanarityNameLbl.Text = "Height";
this.CoplanarityNameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.BGACoplanarityChkBox.AutoSize = true;
this.BGACoplanarityChkBox.Checked = true;
this.BGACoplanarityChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGACoplanarityChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGACoplanarityChkBox.Location = new System.Drawing.Point(5, 195);
this.BGACoplanarityChkBox.Name = "BGACoplanarityChkBox";
this.BGACoplanarityChkBox.Size = new System.Drawing.Size(15, 14);
this.BGACoplanarityChkBox.TabIndex = 403;
this.BGACoplanarityChkBox.UseVisualStyleBackColor = true;
this.LengthumLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.LengthumLbl.Location = new System.Drawing.Point(230, 94);
this.LengthumLbl.Name = "LengthumLbl";
this.LengthumLbl.Size = new System.Drawing.Size(26, 20);
this.LengthumLbl.TabIndex = 377;
this.LengthumLbl.Text = "μm";
this.LengthumLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.LengthMinTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.LengthMinTxtBox.Location = new System.Drawing.Point(160, 96);
this.LengthMinTxtBox.Name = "LengthMinTxtBox";
this.LengthMinTxtBox.Size = new System.Drawing.Size(70, 20);
this.LengthMinTxtBox.TabIndex = 376;
this.LengthMinTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.LengthMaxTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.LengthMaxTxtBox.Location = new System.Drawing.Point(91, 96);
this.LengthMaxTxtBox.Name = "LengthMaxTxtBox";
this.LengthMaxTxtBox.Size = new System.Drawing.Size(70, 20);
this.LengthMaxTxtBox.TabIndex = 375;
this.LengthMaxTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.WidthMinTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.WidthMinTxtBox.Location = new System.Drawing.Point(160, 77);
this.WidthMinTxtBox.Name = "WidthMinTxtBox";
this.WidthMinTxtBox.Size = new System.Drawing.Size(70, 20);
this.WidthMinTxtBox.TabIndex = 374;
this.WidthMinTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.WidthMaxTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.WidthMaxTxtBox.Location = new System.Drawing.Point(91, 77);
this.WidthMaxTxtBox.Name = "WidthMaxTxtBox";
this.WidthMaxTxtBox.Size = new System.Drawing.Size(70, 20);
this.WidthMaxTxtBox.TabIndex = 373;
this.WidthMaxTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.BGALengthChkBox.AutoSize = true;
this.BGALengthChkBox.Checked = true;
this.BGALengthChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGALengthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGALengthChkBox.Location = new System.Drawing.Point(5, 99);
this.BGALengthChkBox.Name = "BGALengthChkBox";
this.BGALengthChkBox.Size = new System.Drawing.Size(15, 14);
this.BGALengthChkBox.TabIndex = 372;
this.BGALengthChkBox.UseVisualStyleBackColor = true;
this.LengthLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.LengthLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.LengthLbl.Location = new System.Drawing.Point(26, 96);
this.LengthLbl.Name = "LengthLbl";
this.LengthLbl.Size = new System.Drawing.Size(66, 20);
this.LengthLbl.TabIndex = 371;
this.LengthLbl.Text = "Length";
this.LengthLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.BGAWidthChkBox.AutoSize = true;
this.BGAWidthChkBox.Checked = true;
this.BGAWidthChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGAWidthChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGAWidthChkBox.Location = new System.Drawing.Point(5, 80);
this.BGAWidthChkBox.Name = "BGAWidthChkBox";
this.BGAWidthChkBox.Size = new System.Drawing.Size(15, 14);
this.BGAWidthChkBox.TabIndex = 370;
this.BGAWidthChkBox.UseVisualStyleBackColor = true;
this.WidthLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.WidthLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.WidthLbl.Location = new System.Drawing.Point(26, 77);
this.WidthLbl.Name = "WidthLbl";
this.WidthLbl.Size = new System.Drawing.Size(66, 20);
this.WidthLbl.TabIndex = 369;
this.WidthLbl.Text = "Width";
this.WidthLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.BGABrokenBumpChkBox.AutoSize = true;
this.BGABrokenBumpChkBox.Checked = true;
this.BGABrokenBumpChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGABrokenBumpChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGABrokenBumpChkBox.Location = new System.Drawing.Point(5, 311);
this.BGABrokenBumpChkBox.Name = "BGABrokenBumpChkBox";
this.BGABrokenBumpChkBox.Size = new System.Drawing.Size(15, 14);
this.BGABrokenBumpChkBox.TabIndex = 366;
this.BGABrokenBumpChkBox.UseVisualStyleBackColor = true;
this.BGABrokenBumpChkBox.Visible = false;
this.BGAMissingBumpChkBox.AutoSize = true;
this.BGAMissingBumpChkBox.Checked = true;
this.BGAMissingBumpChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGAMissingBumpChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGAMissingBumpChkBox.Location = new System.Drawing.Point(5, 218);
this.BGAMissingBumpChkBox.Name = "BGAMissingBumpChkBox";
this.BGAMissingBumpChkBox.Size = new System.Drawing.Size(15, 14);
this.BGAMissingBumpChkBox.TabIndex = 365;
this.BGAMissingBumpChkBox.UseVisualStyleBackColor = true;
this.BGAExtraBumpChkBox.AutoSize = true;
this.BGAExtraBumpChkBox.Checked = true;
this.BGAExtraBumpChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGAExtraBumpChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGAExtraBumpChkBox.Location = new System.Drawing.Point(5, 293);
this.BGAExtraBumpChkBox.Name = "BGAExtraBumpChkBox";
this.BGAExtraBumpChkBox.Size = new System.Drawing.Size(15, 14);
this.BGAExtraBumpChkBox.TabIndex = 364;
this.BGAExtraBumpChkBox.UseVisualStyleBackColor = true;
this.BGAExtraBumpChkBox.Visible = false;
this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label66.Location = new System.Drawing.Point(23, 307);
this.label66.Name = "label66";
this.label66.Size = new System.Drawing.Size(122, 20);
this.label66.TabIndex = 363;
this.label66.Text = "Broken Bump Detection";
this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label66.Visible = false;
this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label65.Location = new System.Drawing.Point(24, 213);
this.label65.Name = "label65";
this.label65.Size = new System.Drawing.Size(122, 20);
this.label65.TabIndex = 362;
this.label65.Text = "Missing Bump Detection";
this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label64.Location = new System.Drawing.Point(22, 289);
this.label64.Name = "label64";
this.label64.Size = new System.Drawing.Size(114, 20);
this.label64.TabIndex = 361;
this.label64.Text = "Extra Bump Detection";
this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label64.Visible = false;
this.BGARoundnessChkBox.AutoSize = true;
this.BGARoundnessChkBox.Checked = true;
this.BGARoundnessChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGARoundnessChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGARoundnessChkBox.Location = new System.Drawing.Point(5, 99);
this.BGARoundnessChkBox.Name = "BGARoundnessChkBox";
this.BGARoundnessChkBox.Size = new System.Drawing.Size(15, 14);
this.BGARoundnessChkBox.TabIndex = 360;
this.BGARoundnessChkBox.UseVisualStyleBackColor = true;
this.BGAPitchYChkBox.AutoSize = true;
this.BGAPitchYChkBox.Checked = true;
this.BGAPitchYChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGAPitchYChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGAPitchYChkBox.Location = new System.Drawing.Point(5, 176);
this.BGAPitchYChkBox.Name = "BGAPitchYChkBox";
this.BGAPitchYChkBox.Size = new System.Drawing.Size(15, 14);
this.BGAPitchYChkBox.TabIndex = 359;
this.BGAPitchYChkBox.UseVisualStyleBackColor = true;
this.BGAPitchXChkBox.AutoSize = true;
this.BGAPitchXChkBox.Checked = true;
this.BGAPitchXChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGAPitchXChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGAPitchXChkBox.Location = new System.Drawing.Point(5, 157);
this.BGAPitchXChkBox.Name = "BGAPitchXChkBox";
this.BGAPitchXChkBox.Size = new System.Drawing.Size(15, 14);
this.BGAPitchXChkBox.TabIndex = 358;
this.BGAPitchXChkBox.UseVisualStyleBackColor = true;
this.BGAOffsetChkBox.AutoSize = true;
this.BGAOffsetChkBox.Checked = true;
this.BGAOffsetChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGAOffsetChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGAOffsetChkBox.Location = new System.Drawing.Point(5, 138);
this.BGAOffsetChkBox.Name = "BGAOffsetChkBox";
this.BGAOffsetChkBox.Size = new System.Drawing.Size(15, 14);
this.BGAOffsetChkBox.TabIndex = 357;
this.BGAOffsetChkBox.UseVisualStyleBackColor = true;
this.BGAAreaChkBox.AutoSize = true;
this.BGAAreaChkBox.Checked = true;
this.BGAAreaChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGAAreaChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGAAreaChkBox.Location = new System.Drawing.Point(5, 118);
this.BGAAreaChkBox.Name = "BGAAreaChkBox";
this.BGAAreaChkBox.Size = new System.Drawing.Size(15, 14);
this.BGAAreaChkBox.TabIndex = 356;
this.BGAAreaChkBox.UseVisualStyleBackColor = true;
this.BGADiameterChkBox.AutoSize = true;
this.BGADiameterChkBox.Checked = true;
this.BGADiameterChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
this.BGADiameterChkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.BGADiameterChkBox.Location = new System.Drawing.Point(5, 81);
this.BGADiameterChkBox.Name = "BGADiameterChkBox";
this.BGADiameterChkBox.Size = new System.Drawing.Size(15, 14);
this.BGADiameterChkBox.TabIndex = 355;
this.BGADiameterChkBox.UseVisualStyleBackColor = true;
this.lblMaxRoundness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblMaxRoundness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblMaxRoundness.Location = new System.Drawing.Point(91, 96);
this.lblMaxRoundness.Name = "lblMaxRoundness";
this.lblMaxRoundness.Size = new System.Drawing.Size(70, 20);
this.lblMaxRoundness.TabIndex = 354;
this.lblMaxRoundness.Text = "1.00";
this.lblMaxRoundness.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.lblOffsetMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.lblOffsetMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.lblOffsetMin.Location = new System.Drawing.Point(160, 134);
this.lblOffsetMin.Name = "lblOffsetMin";
this.lblOffsetMin.Size = new System.Drawing.Size(70, 20);
this.lblOffsetMin.TabIndex = 353;
this.lblOffsetMin.Text = "0.00";
this.lblOffsetMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.btnSaveBGA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnSaveBGA.Location = new System.Drawing.Point(171, 540);
this.btnSaveBGA.Name = "btnSaveBGA";
this.btnSaveBGA.Size = new System.Drawing.Size(75, 30);
this.btnSaveBGA.TabIndex = 352;
this.btnSaveBGA.Text = "Save";
this.btnSaveBGA.UseVisualStyleBackColor = true;
this.btnSaveBGA.Visible = false;
this.btnSaveBGA.Click += new System.EventHandler(this.btnSaveBGA_Click);
this.btnSettingBGAMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.btnSettingBGAMain.Location = new System.Drawing.Point(101, 490);
this.btnSettingBGAMain.Name = "btnSettingBGAMain";
this.btnSettingBGAMain.Size = new System.Drawing.Size(75, 30);
this.btnSettingBGAMain.TabIndex = 351;
this.btnSettingBGAMain.Text = "Main";
this.btnSettingBGAMain.UseVisualStyleBackColor = true;
this.btnSettingBGAMain.Click += new System.EventHandler(this.btnSettingBGAMain_Click);
this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
| System.Windows.Forms.AnchorStyles.Left)
| System.Windows.Forms.AnchorStyles.Right)));
this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F,
System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label40.Location = new System.Drawing.Point(56, 4);
this.label40.Name = "label40";
this.label40.Size = new System.Drawing.Size(136, 56);
this.label40.TabIndex = 350;
this.label40.Text = "Bump Setting";
this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.RoundnessMinTxtBox.BackColor = System.Drawing.SystemColors.Window;
this.RoundnessMinTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.RoundnessMinTxtBox.ForeColor = System.Drawing.SystemColors.WindowText;
this.RoundnessMinTxtBox.Location = new System.Drawing.Point(160, 96);
this.RoundnessMinTxtBox.Name = "RoundnessMinTxtBox";
this.RoundnessMinTxtBox.Size = new System.Drawing.Size(70, 20);
this.RoundnessMinTxtBox.TabIndex = 349;
this.RoundnessMinTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.PitchYMinTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.PitchYMinTxtBox.Location = new System.Drawing.Point(160, 172);
this.PitchYMinTxtBox.Name = "PitchYMinTxtBox";
this.PitchYMinTxtBox.Size = new System.Drawing.Size(70, 20);
this.PitchYMinTxtBox.TabIndex = 348;
this.PitchYMinTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.PitchYMaxTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.PitchYMaxTxtBox.Location = new System.Drawing.Point(91, 172);
this.PitchYMaxTxtBox.Name = "PitchYMaxTxtBox";
this.PitchYMaxTxtBox.Size = new System.Drawing.Size(70, 20);
this.PitchYMaxTxtBox.TabIndex = 347;
this.PitchYMaxTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.PitchXMinTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.PitchXMinTxtBox.Location = new System.Drawing.Point(160, 153);
this.PitchXMinTxtBox.Name = "PitchXMinTxtBox";
this.PitchXMinTxtBox.Size = new System.Drawing.Size(70, 20);
this.PitchXMinTxtBox.TabIndex = 346;
this.PitchXMinTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.PitchXMaxTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.PitchXMaxTxtBox.Location = new System.Drawing.Point(91, 153);
this.PitchXMaxTxtBox.Name = "PitchXMaxTxtBox";
this.PitchXMaxTxtBox.Size = new System.Drawing.Size(70, 20);
this.PitchXMaxTxtBox.TabIndex = 345;
this.PitchXMaxTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.OffsetMaxTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.OffsetMaxTxtBox.Location = new System.Drawing.Point(91, 134);
this.OffsetMaxTxtBox.Name = "OffsetMaxTxtBox";
this.OffsetMaxTxtBox.Size = new System.Drawing.Size(70, 20);
this.OffsetMaxTxtBox.TabIndex = 344;
this.OffsetMaxTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.AreaMinTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.AreaMinTxtBox.Location = new System.Drawing.Point(160, 115);
this.AreaMinTxtBox.Name = "AreaMinTxtBox";
this.AreaMinTxtBox.Size = new System.Drawing.Size(70, 20);
this.AreaMinTxtBox.TabIndex = 343;
this.AreaMinTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.AreaMaxTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.AreaMaxTxtBox.Location = new System.Drawing.Point(91, 115);
this.AreaMaxTxtBox.Name = "AreaMaxTxtBox";
this.AreaMaxTxtBox.Size = new System.Drawing.Size(70, 20);
this.AreaMaxTxtBox.TabIndex = 342;
this.AreaMaxTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.DiameterMinTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.DiameterMinTxtBox.Location = new System.Drawing.Point(160, 77);
this.DiameterMinTxtBox.Name = "DiameterMinTxtBox";
this.DiameterMinTxtBox.Size = new System.Drawing.Size(70, 20);
this.DiameterMinTxtBox.TabIndex = 341;
this.DiameterMinTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.DiameterMaxTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.DiameterMaxTxtBox.Location = new System.Drawing.Point(91, 77);
this.DiameterMaxTxtBox.Name = "DiameterMaxTxtBox";
this.DiameterMaxTxtBox.Size = new System.Drawing.Size(70, 20);
this.DiameterMaxTxtBox.TabIndex = 340;
this.DiameterMaxTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label15.Location = new System.Drawing.Point(228, 171);
this.label15.Name = "label15";
this.label15.Size = new System.Drawing.Size(26, 20);
this.label15.TabIndex = 339;
this.label15.Text = "μm";
this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label20.Location = new System.Drawing.Point(228, 152);
this.label20.Name = "label20";
this.label20.Size = new System.Drawing.Size(26, 20);
this.label20.TabIndex = 338;
this.label20.Text = "μm";
this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label25.Location = new System.Drawing.Point(228, 134);
this.label25.Name = "label25";
this.label25.Size = new System.Drawing.Size(26, 20);
this.label25.TabIndex = 337;
this.label25.Text = "μm";
this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label46.Location = new System.Drawing.Point(229, 76);
this.label46.Name = "label46";
this.label46.Size = new System.Drawing.Size(26, 20);
this.label46.TabIndex = 336;
this.label46.Text = "μm";
this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label43.Location = new System.Drawing.Point(230, 114);
this.label43.Name = "label43";
this.label43.Size = new System.Drawing.Size(26, 20);
this.label43.TabIndex = 335;
this.label43.Text = "μm²";
this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label30.Location = new System.Drawing.Point(26, 58);
this.label30.Name = "label30";
this.label30.Size = new System.Drawing.Size(66, 20);
this.label30.TabIndex = 334;
this.label30.Text = "Setting";
this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.RoundnessLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.RoundnessLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.RoundnessLbl.Location = new System.Drawing.Point(26, 96);
this.RoundnessLbl.Name = "RoundnessLbl";
this.RoundnessLbl.Size = new System.Drawing.Size(66, 20);
this.RoundnessLbl.TabIndex = 333;
this.RoundnessLbl.Text = "Roundness";
this.RoundnessLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label32.Location = new System.Drawing.Point(26, 172);
this.label32.Name = "label32";
this.label32.Size = new System.Drawing.Size(66, 20);
this.label32.TabIndex = 332;
this.label32.Text = "Pitch Y";
this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label7.Location = new System.Drawing.Point(160, 58);
this.label7.Name = "label7";
this.label7.Size = new System.Drawing.Size(70, 20);
this.label7.TabIndex = 331;
this.label7.Text = "Min";
this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label21.Location = new System.Drawing.Point(91, 58);
this.label21.Name = "label21";
this.label21.Size = new System.Drawing.Size(70, 20);
this.label21.TabIndex = 330;
this.label21.Text = "Max";
this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label35.Location = new System.Drawing.Point(26, 153);
this.label35.Name = "label35";
this.label35.Size = new System.Drawing.Size(66, 20);
this.label35.TabIndex = 329;
this.label35.Text = "Pitch X";
this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label36.Location = new System.Drawing.Point(26, 134);
this.label36.Name = "label36";
this.label36.Size = new System.Drawing.Size(66, 20);
this.label36.TabIndex = 328;
this.label36.Text = "Offset";
this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.label37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.label37.Location = new System.Drawing.Point(26, 115);
this.label37.Name = "label37";
this.label37.Size = new System.Drawing.Size(66, 20);
this.label37.TabIndex = 327;
this.label37.Text = "Area";
this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.DiameterLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.DiameterLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.DiameterLbl.Location = new System.Drawing.Point(26, 77);
this.DiameterLbl.Name = "DiameterLbl";
this.DiameterLbl.Size = new System.Drawing.Size(66, 20);
this.DiameterLbl.TabIndex = 326;
this.DiameterLbl.Text = "Diameter";
this.DiameterLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.tpSettingFlip90.BackColor = System.Drawing.Color.FromArgb(210, 230, 255);
		}

	}
} //end of root namespace
