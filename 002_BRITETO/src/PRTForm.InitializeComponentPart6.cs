/*
 * Lays out and wires the form's measurement, camera, light-source and lens controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon.Interface;

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        /// <summary>
        /// Some controls take their X position or TabIndex from ImageSaveTotalIndex.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRTForm));
            // 
            // TransChoiseComboBox
            // 
            this.TransChoiseComboBox.Size = new System.Drawing.Size(208, 24);
            this.TransChoiseComboBox.TabIndex = 62;
            this.TransChoiseComboBox.SelectedIndexChanged += new System.EventHandler(this.TransChoiseComboBox_SelectedIndexChanged);
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label102.Location = new System.Drawing.Point(ImageSaveTotalIndex, 18);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(102, 16);
            this.label102.TabIndex = 60;
            this.label102.Text = "Transition Type";
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label103.Location = new System.Drawing.Point(12, 63);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(112, 16);
            this.label103.TabIndex = 61;
            this.label103.Text = "Transition Choice";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new System.Drawing.Point(201, 225);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(30, 16);
            this.label34.TabIndex = 64;
            this.label34.Text = "mm";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new System.Drawing.Point(25, 225);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(61, 16);
            this.label33.TabIndex = 63;
            this.label33.Text = "Dot Pitch";
            // 
            // cbbDotPitch
            // 
            this.cbbDotPitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDotPitch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbDotPitch.FormattingEnabled = true;
            this.cbbDotPitch.Items.AddRange(new object[] {
            "0.2",
            "0.25",
            "0.5",
            "1.0",
            "0.2",
            "0.25",
            "0.5",
            "1.0"});
            this.cbbDotPitch.Location = new System.Drawing.Point(106, 222);
            this.cbbDotPitch.Name = "cbbDotPitch";
            this.cbbDotPitch.Size = new System.Drawing.Size(90, 24);
            this.cbbDotPitch.TabIndex = 62;
            // 
            // MinimumTxtBox
            // 
            this.MinimumTxtBox.Enabled = false;
            this.MinimumTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumTxtBox.Location = new System.Drawing.Point(106, 254);
            this.MinimumTxtBox.Name = "MinimumTxtBox";
            this.MinimumTxtBox.Size = new System.Drawing.Size(90, 22);
            this.MinimumTxtBox.TabIndex = 47;
            this.MinimumTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MaximumTxtBox
            // 
            this.MaximumTxtBox.Enabled = false;
            this.MaximumTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximumTxtBox.Location = new System.Drawing.Point(106, 284);
            this.MaximumTxtBox.Name = "MaximumTxtBox";
            this.MaximumTxtBox.Size = new System.Drawing.Size(90, 22);
            this.MaximumTxtBox.TabIndex = 48;
            this.MaximumTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(21, 287);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 16);
            this.label23.TabIndex = 52;
            this.label23.Text = "Max Area";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(25, 257);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(61, 16);
            this.label24.TabIndex = 51;
            this.label24.Text = "Min Area";
            // 
            // tbThreshold
            // 
            this.tbThreshold.Enabled = false;
            this.tbThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbThreshold.Location = new System.Drawing.Point(173, 76);
            this.tbThreshold.Name = "tbThreshold";
            this.tbThreshold.Size = new System.Drawing.Size(57, 22);
            this.tbThreshold.TabIndex = 44;
            this.tbThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(21, 80);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(69, 16);
            this.label39.TabIndex = 43;
            this.label39.Text = "Threshold";
            // 
            // ThresholdTB
            // 
            this.ThresholdTB.AutoSize = false;
            this.ThresholdTB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.ThresholdTB.LargeChange = 25;
            this.ThresholdTB.Location = new System.Drawing.Point(14, 99);
            this.ThresholdTB.Maximum = 255;
            this.ThresholdTB.Name = "ThresholdTB";
            this.ThresholdTB.Size = new System.Drawing.Size(223, 40);
            this.ThresholdTB.TabIndex = 42;
            this.ThresholdTB.TickFrequency = 20;
            this.ThresholdTB.Value = 140;
            this.ThresholdTB.Scroll += new System.EventHandler(this.ThresholdTB_Scroll);
            // 
            // btnMeasure
            // 
            this.btnMeasure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMeasure.Location = new System.Drawing.Point(68, 319);
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.Size = new System.Drawing.Size(120, 30);
            this.btnMeasure.TabIndex = 40;
            this.btnMeasure.Text = "Measure";
            this.btnMeasure.UseVisualStyleBackColor = true;
            this.btnMeasure.Click += new System.EventHandler(this.btnMeasure_Click);
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCalibrate.Location = new System.Drawing.Point(68, 359);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(120, 30);
            this.btnCalibrate.TabIndex = 39;
            this.btnCalibrate.Text = "Calibrate";
            this.btnCalibrate.UseVisualStyleBackColor = true;
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // gbCalibration
            // 
            this.gbCalibration.Controls.Add(this.CalibrationLbl);
            this.gbCalibration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCalibration.Location = new System.Drawing.Point(10, 5);
            this.gbCalibration.Name = "gbCalibration";
            this.gbCalibration.Size = new System.Drawing.Size(233, 60);
            this.gbCalibration.TabIndex = 19;
            this.gbCalibration.TabStop = false;
            this.gbCalibration.Text = "Calibration";
            // 
            // CalibrationLbl
            // 
            this.CalibrationLbl.AutoSize = true;
            this.CalibrationLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrationLbl.Location = new System.Drawing.Point(6, 20);
            this.CalibrationLbl.Name = "CalibrationLbl";
            this.CalibrationLbl.Size = new System.Drawing.Size(56, 13);
            this.CalibrationLbl.TabIndex = 24;
            this.CalibrationLbl.Text = "Calibration";
            // 
            // CameraPage
            // 
            this.CameraPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CameraPage.BackgroundImage")));
            this.CameraPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CameraPage.Controls.Add(this.btnSaveCamera);
            this.CameraPage.Controls.Add(this.MainCameraPanel);
            this.CameraPage.Location = new System.Drawing.Point(4, 4);
            this.CameraPage.Name = "CameraPage";
            this.CameraPage.Size = new System.Drawing.Size(259, 653);
            this.CameraPage.TabIndex = 4;
            this.CameraPage.Text = "Camera";
            this.CameraPage.UseVisualStyleBackColor = true;
            // 
            // btnSaveCamera
            // 
            this.btnSaveCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveCamera.Location = new System.Drawing.Point(168, 607);
            this.btnSaveCamera.Name = "btnSaveCamera";
            this.btnSaveCamera.Size = new System.Drawing.Size(75, 30);
            this.btnSaveCamera.TabIndex = 6;
            this.btnSaveCamera.Text = "Save";
            this.btnSaveCamera.UseVisualStyleBackColor = true;
            this.btnSaveCamera.Click += new System.EventHandler(this.btnSaveCamera_Click);
            // 
            // MainCameraPanel
            // 
            this.MainCameraPanel.Controls.Add(this.CNLSGB);
            this.MainCameraPanel.Controls.Add(this.label124);
            this.MainCameraPanel.Controls.Add(this.SwitchMotorBtn);
            this.MainCameraPanel.Controls.Add(this.SwitchLSCSBtn);
            this.MainCameraPanel.Controls.Add(this.label122);
            this.MainCameraPanel.Controls.Add(this.SpeedTxtBox);
            this.MainCameraPanel.Controls.Add(this.label123);
            this.MainCameraPanel.Controls.Add(this.IncrementValueTxtBox);
            this.MainCameraPanel.Controls.Add(this.AngleBarLightGB);
            this.MainCameraPanel.Controls.Add(this.LensGB);
            this.MainCameraPanel.Controls.Add(this.BarLightGB);
            this.MainCameraPanel.Location = new System.Drawing.Point(-1, -1);
            this.MainCameraPanel.Name = "MainCameraPanel";
            this.MainCameraPanel.Size = new System.Drawing.Size(257, 602);
            this.MainCameraPanel.TabIndex = 125;
            // 
            // CNLSGB
            // 
            this.CNLSGB.Controls.Add(this.GoToBarLightBtn);
            this.CNLSGB.Controls.Add(this.GainPlusBtn);
            this.CNLSGB.Controls.Add(this.GainMinusBtn);
            this.CNLSGB.Controls.Add(this.GainTrackBar);
            this.CNLSGB.Controls.Add(this.SetFOVGB);
            this.CNLSGB.Controls.Add(this.CmbSnap);
            this.CNLSGB.Controls.Add(this.CmbTrigger);
            this.CNLSGB.Controls.Add(this.RLMinusBtn);
            this.CNLSGB.Controls.Add(this.RLPlusBtn);
            this.CNLSGB.Controls.Add(this.SPMinusBtn);
            this.CNLSGB.Controls.Add(this.SPPlusBtn);
            this.CNLSGB.Controls.Add(this.ShutterMinusBtn);
            this.CNLSGB.Controls.Add(this.ShutterPlusBtn);
            this.CNLSGB.Controls.Add(this.trbPRTRL);
            this.CNLSGB.Controls.Add(this.lblPRTRL);
            this.CNLSGB.Controls.Add(this.txbPRTRL);
            this.CNLSGB.Controls.Add(this.trbPRTSP);
            this.CNLSGB.Controls.Add(this.ShutterTrackBar);
            this.CNLSGB.Controls.Add(this.lblPRTSP);
            this.CNLSGB.Controls.Add(this.txbPRTSP);
            this.CNLSGB.Controls.Add(this.label41);
            this.CNLSGB.Controls.Add(this.lblShutter);
            this.CNLSGB.Controls.Add(this.GainTxtBox);
            this.CNLSGB.Controls.Add(this.ShutterTxtBox);
            this.CNLSGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CNLSGB.Location = new System.Drawing.Point(12, 65);
            this.CNLSGB.Name = "CNLSGB";
            this.CNLSGB.Size = new System.Drawing.Size(233, 452);
            this.CNLSGB.TabIndex = 4;
            this.CNLSGB.TabStop = false;
            this.CNLSGB.Text = "Camera and Light Source";
            // 
            // GoToBarLightBtn
            // 
            this.GoToBarLightBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GoToBarLightBtn.Location = new System.Drawing.Point(94, 416);
            this.GoToBarLightBtn.Name = "GoToBarLightBtn";
            this.GoToBarLightBtn.Size = new System.Drawing.Size(126, 30);
            this.GoToBarLightBtn.TabIndex = 294;
            this.GoToBarLightBtn.Text = "Next (Bar Light)";
            this.GoToBarLightBtn.UseVisualStyleBackColor = true;
            this.GoToBarLightBtn.Click += new System.EventHandler(this.GoToBarLightBtn_Click_1);
            // 
            // GainPlusBtn
            // 
            this.GainPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("GainPlusBtn.Image")));
            this.GainPlusBtn.Location = new System.Drawing.Point(178, 246);
            this.GainPlusBtn.Name = "GainPlusBtn";
            this.GainPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.GainPlusBtn.TabIndex = 117;
            this.GainPlusBtn.UseVisualStyleBackColor = true;
            this.GainPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GainPlusBtn_MouseDown);
            this.GainPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GainPlusBtn_MouseUp);
            // 
            // GainMinusBtn
            // 
            this.GainMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("GainMinusBtn.Image")));
            this.GainMinusBtn.Location = new System.Drawing.Point(14, 246);
            this.GainMinusBtn.Name = "GainMinusBtn";
            this.GainMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.GainMinusBtn.TabIndex = 118;
            this.GainMinusBtn.UseVisualStyleBackColor = true;
            this.GainMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GainMinusBtn_MouseDown);
            this.GainMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GainMinusBtn_MouseUp);
            // 
            // GainTrackBar
            // 
            this.GainTrackBar.AutoSize = false;
            this.GainTrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.GainTrackBar.LargeChange = 1;
            this.GainTrackBar.Location = new System.Drawing.Point(50, 246);
            this.GainTrackBar.Maximum = 4095;
            this.GainTrackBar.Minimum = 1;
            this.GainTrackBar.Name = "GainTrackBar";
            this.GainTrackBar.Size = new System.Drawing.Size(132, 30);
            this.GainTrackBar.TabIndex = 125;
            this.GainTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.GainTrackBar.Value = 1;
            this.GainTrackBar.Scroll += new System.EventHandler(this.GainTrackBar_Scroll);
            // 
            // SetFOVGB
            // 
            this.SetFOVGB.Controls.Add(this.cmbFOV);
            this.SetFOVGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.SetFOVGB.Location = new System.Drawing.Point(-8, 83);
            this.SetFOVGB.Name = "SetFOVGB";
            this.SetFOVGB.Size = new System.Drawing.Size(241, 56);
            this.SetFOVGB.TabIndex = 124;
            this.SetFOVGB.TabStop = false;
            this.SetFOVGB.Text = "Set Camera FOV";
            // 
            // cmbFOV
            // 
            this.cmbFOV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFOV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbFOV.FormattingEnabled = true;
            this.cmbFOV.Items.AddRange(new object[] {
            "FOV 1:  100.0%",
            "FOV 2:    50.0%",
            "FOV 3:    37.5%",
            "FOV 4:    25.0%",
            "FOV 5:    10.0%"});
            this.cmbFOV.Location = new System.Drawing.Point(26, 21);
            this.cmbFOV.Name = "cmbFOV";
            this.cmbFOV.Size = new System.Drawing.Size(199, 21);
            this.cmbFOV.TabIndex = 114;
            // 
            // CmbSnap
            // 
            this.CmbSnap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSnap.FormattingEnabled = true;
            this.CmbSnap.Items.AddRange(new object[] {
            "Single Snap",
            "Dual Snap Bump",
            "Dual Snap 5S",
            "Triple Snap"});
            this.CmbSnap.Location = new System.Drawing.Point(ImageSaveTotalIndex, 23);
            this.CmbSnap.Name = "CmbSnap";
            this.CmbSnap.Size = new System.Drawing.Size(202, 24);
            this.CmbSnap.TabIndex = 46;
            this.CmbSnap.SelectedIndexChanged += new System.EventHandler(this.CmbSnap_SelectedIndexChanged);
            // 
            // CmbTrigger
            // 
            this.CmbTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTrigger.FormattingEnabled = true;
            this.CmbTrigger.Items.AddRange(new object[] {
            "Unit",
            "Bump",
            "Side Wall",
            "Collet",
            "Side Wall TR",
            "Side Wall BL"});
            this.CmbTrigger.Location = new System.Drawing.Point(ImageSaveTotalIndex, 53);
            this.CmbTrigger.Name = "CmbTrigger";
            this.CmbTrigger.Size = new System.Drawing.Size(203, 24);
            this.CmbTrigger.TabIndex = 123;
            this.CmbTrigger.SelectedIndexChanged += new System.EventHandler(this.CmbTrigger_SelectedIndexChanged);
            // 
            // RLMinusBtn
            // 
            this.RLMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("RLMinusBtn.Image")));
            this.RLMinusBtn.Location = new System.Drawing.Point(15, 380);
            this.RLMinusBtn.Name = "RLMinusBtn";
            this.RLMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.RLMinusBtn.TabIndex = 122;
            this.RLMinusBtn.UseVisualStyleBackColor = true;
            this.RLMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RLMinusBtn_MouseDown);
            this.RLMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RLMinusBtn_MouseUp);
            // 
            // RLPlusBtn
            // 
            this.RLPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("RLPlusBtn.Image")));
            this.RLPlusBtn.Location = new System.Drawing.Point(178, 380);
            this.RLPlusBtn.Name = "RLPlusBtn";
            this.RLPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.RLPlusBtn.TabIndex = 121;
            this.RLPlusBtn.UseVisualStyleBackColor = true;
            this.RLPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RLPlusBtn_MouseDown);
            this.RLPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RLPlusBtn_MouseUp);
            // 
            // SPMinusBtn
            // 
            this.SPMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("SPMinusBtn.Image")));
            this.SPMinusBtn.Location = new System.Drawing.Point(15, 312);
            this.SPMinusBtn.Name = "SPMinusBtn";
            this.SPMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.SPMinusBtn.TabIndex = 120;
            this.SPMinusBtn.UseVisualStyleBackColor = true;
            this.SPMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SPMinusBtn_MouseDown);
            this.SPMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SPMinusBtn_MouseUp);
            // 
            // SPPlusBtn
            // 
            this.SPPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("SPPlusBtn.Image")));
            this.SPPlusBtn.Location = new System.Drawing.Point(178, 312);
            this.SPPlusBtn.Name = "SPPlusBtn";
            this.SPPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.SPPlusBtn.TabIndex = 119;
            this.SPPlusBtn.UseVisualStyleBackColor = true;
            this.SPPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SPPlusBtn_MouseDown);
            this.SPPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SPPlusBtn_MouseUp);
            // 
            // ShutterMinusBtn
            // 
            this.ShutterMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ShutterMinusBtn.Image")));
            this.ShutterMinusBtn.Location = new System.Drawing.Point(15, 177);
            this.ShutterMinusBtn.Name = "ShutterMinusBtn";
            this.ShutterMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.ShutterMinusBtn.TabIndex = 116;
            this.ShutterMinusBtn.UseVisualStyleBackColor = true;
            this.ShutterMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShutterMinusBtn_MouseDown);
            this.ShutterMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShutterMinusBtn_MouseUp);
            // 
            // ShutterPlusBtn
            // 
            this.ShutterPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ShutterPlusBtn.Image")));
            this.ShutterPlusBtn.Location = new System.Drawing.Point(178, 176);
            this.ShutterPlusBtn.Name = "ShutterPlusBtn";
            this.ShutterPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.ShutterPlusBtn.TabIndex = 115;
            this.ShutterPlusBtn.UseVisualStyleBackColor = true;
            this.ShutterPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ShutterPlusBtn_MouseDown);
            this.ShutterPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ShutterPlusBtn_MouseUp);
            // 
            // trbPRTRL
            // 
            this.trbPRTRL.AutoSize = false;
            this.trbPRTRL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbPRTRL.LargeChange = 1;
            this.trbPRTRL.Location = new System.Drawing.Point(51, 383);
            this.trbPRTRL.Maximum = 255;
            this.trbPRTRL.Name = "trbPRTRL";
            this.trbPRTRL.Size = new System.Drawing.Size(132, 30);
            this.trbPRTRL.TabIndex = 20;
            this.trbPRTRL.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbPRTRL.Scroll += new System.EventHandler(this.trbPRTRL_Scroll);
            // 
            // lblPRTRL
            // 
            this.lblPRTRL.AutoSize = true;
            this.lblPRTRL.Location = new System.Drawing.Point(14, 355);
            this.lblPRTRL.Name = "lblPRTRL";
            this.lblPRTRL.Size = new System.Drawing.Size(118, 16);
            this.lblPRTRL.TabIndex = 21;
            this.lblPRTRL.Text = "Ring Light Intensity";
            // 
            // txbPRTRL
            // 
            this.txbPRTRL.Location = new System.Drawing.Point(152, 352);
            this.txbPRTRL.Name = "txbPRTRL";
            this.txbPRTRL.Size = new System.Drawing.Size(64, 22);
            this.txbPRTRL.TabIndex = 19;
            this.txbPRTRL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbPRTRL.TextChanged += new System.EventHandler(this.txbPRTRL_TextChanged);
            // 
            // trbPRTSP
            // 
            this.trbPRTSP.AutoSize = false;
            this.trbPRTSP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbPRTSP.LargeChange = 1;
            this.trbPRTSP.Location = new System.Drawing.Point(50, 315);
            this.trbPRTSP.Maximum = 255;
            this.trbPRTSP.Name = "trbPRTSP";
            this.trbPRTSP.Size = new System.Drawing.Size(132, 30);
            this.trbPRTSP.TabIndex = ImageSaveTotalIndex;
            this.trbPRTSP.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbPRTSP.Scroll += new System.EventHandler(this.IntensityTrackBar_Scroll);
            // 
            // ShutterTrackBar
            // 
            this.ShutterTrackBar.AutoSize = false;
            this.ShutterTrackBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.ShutterTrackBar.LargeChange = 1;
            this.ShutterTrackBar.Location = new System.Drawing.Point(51, 179);
            this.ShutterTrackBar.Maximum = 4095;
            this.ShutterTrackBar.Minimum = 1;
            this.ShutterTrackBar.Name = "ShutterTrackBar";
            this.ShutterTrackBar.Size = new System.Drawing.Size(132, 30);
            this.ShutterTrackBar.TabIndex = 1;
            this.ShutterTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ShutterTrackBar.Value = 1;
            this.ShutterTrackBar.Scroll += new System.EventHandler(this.ShutterTrackBar_Scroll);
            // 
            // lblPRTSP
            // 
            this.lblPRTSP.AutoSize = true;
            this.lblPRTSP.Location = new System.Drawing.Point(13, 287);
            this.lblPRTSP.Name = "lblPRTSP";
            this.lblPRTSP.Size = new System.Drawing.Size(135, 16);
            this.lblPRTSP.TabIndex = 18;
            this.lblPRTSP.Text = "Coaxial Light Intensity";
            // 
            // txbPRTSP
            // 
            this.txbPRTSP.Location = new System.Drawing.Point(151, 284);
            this.txbPRTSP.Name = "txbPRTSP";
            this.txbPRTSP.Size = new System.Drawing.Size(64, 22);
            this.txbPRTSP.TabIndex = 16;
            this.txbPRTSP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbPRTSP.TextChanged += new System.EventHandler(this.IntensityTxtBox_TextChanged);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(13, 218);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(36, 16);
            this.label41.TabIndex = 12;
            this.label41.Text = "Gain";
            // 
            // lblShutter
            // 
            this.lblShutter.AutoSize = true;
            this.lblShutter.Location = new System.Drawing.Point(14, 147);
            this.lblShutter.Name = "lblShutter";
            this.lblShutter.Size = new System.Drawing.Size(49, 16);
            this.lblShutter.TabIndex = 11;
            this.lblShutter.Text = "Shutter";
            // 
            // GainTxtBox
            // 
            this.GainTxtBox.Location = new System.Drawing.Point(151, 215);
            this.GainTxtBox.Name = "GainTxtBox";
            this.GainTxtBox.Size = new System.Drawing.Size(64, 22);
            this.GainTxtBox.TabIndex = 2;
            this.GainTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GainTxtBox.TextChanged += new System.EventHandler(this.GainTxtBox_TextChanged);
            // 
            // ShutterTxtBox
            // 
            this.ShutterTxtBox.Location = new System.Drawing.Point(151, 145);
            this.ShutterTxtBox.Name = "ShutterTxtBox";
            this.ShutterTxtBox.Size = new System.Drawing.Size(64, 22);
            this.ShutterTxtBox.TabIndex = 0;
            this.ShutterTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ShutterTxtBox.TextChanged += new System.EventHandler(this.ShutterTxtBox_TextChanged);
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label124.Location = new System.Drawing.Point(223, 44);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(26, 16);
            this.label124.TabIndex = 291;
            this.label124.Text = "ms";
            // 
            // SwitchMotorBtn
            // 
            this.SwitchMotorBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SwitchMotorBtn.Location = new System.Drawing.Point(22, 559);
            this.SwitchMotorBtn.Name = "SwitchMotorBtn";
            this.SwitchMotorBtn.Size = new System.Drawing.Size(213, 30);
            this.SwitchMotorBtn.TabIndex = 290;
            this.SwitchMotorBtn.Text = "Motorized Lens Setting";
            this.SwitchMotorBtn.UseVisualStyleBackColor = true;
            this.SwitchMotorBtn.Click += new System.EventHandler(this.SwitchMotorBtn_Click);
            // 
            // SwitchLSCSBtn
            // 
            this.SwitchLSCSBtn.Enabled = false;
            this.SwitchLSCSBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SwitchLSCSBtn.Location = new System.Drawing.Point(21, 523);
            this.SwitchLSCSBtn.Name = "SwitchLSCSBtn";
            this.SwitchLSCSBtn.Size = new System.Drawing.Size(213, 30);
            this.SwitchLSCSBtn.TabIndex = 289;
            this.SwitchLSCSBtn.Text = "Light Source and Camera Setting";
            this.SwitchLSCSBtn.UseVisualStyleBackColor = true;
            this.SwitchLSCSBtn.Click += new System.EventHandler(this.SwitchLSCSBtn_Click);
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label122.Location = new System.Drawing.Point(20, 44);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(49, 16);
            this.label122.TabIndex = 287;
            this.label122.Text = "Speed";
            // 
            // SpeedTxtBox
            // 
            this.SpeedTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpeedTxtBox.Location = new System.Drawing.Point(157, 41);
            this.SpeedTxtBox.Name = "SpeedTxtBox";
            this.SpeedTxtBox.Size = new System.Drawing.Size(64, 22);
            this.SpeedTxtBox.TabIndex = 286;
            this.SpeedTxtBox.Text = "20";
            this.SpeedTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SpeedTxtBox.TextChanged += new System.EventHandler(this.SpeedTxtBox_TextChanged);
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label123.Location = new System.Drawing.Point(20, 15);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(104, 16);
            this.label123.TabIndex = 285;
            this.label123.Text = "Increment Value";
            // 
            // IncrementValueTxtBox
            // 
            this.IncrementValueTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IncrementValueTxtBox.Location = new System.Drawing.Point(157, 12);
            this.IncrementValueTxtBox.Name = "IncrementValueTxtBox";
            this.IncrementValueTxtBox.Size = new System.Drawing.Size(64, 22);
            this.IncrementValueTxtBox.TabIndex = 284;
            this.IncrementValueTxtBox.Text = "10";
            this.IncrementValueTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IncrementValueTxtBox.TextChanged += new System.EventHandler(this.IncrementValueTxtBox_TextChanged);
            // 
            // AngleBarLightGB
            // 
            this.AngleBarLightGB.Controls.Add(this.ABLRightMinusBtn);
            this.AngleBarLightGB.Controls.Add(this.ABLRightPlusBtn);
            this.AngleBarLightGB.Controls.Add(this.ABLTopMinusBtn);
            this.AngleBarLightGB.Controls.Add(this.ABLTopPlusBtn);
            this.AngleBarLightGB.Controls.Add(this.trbPRTABLRight);
            this.AngleBarLightGB.Controls.Add(this.label120);
            this.AngleBarLightGB.Controls.Add(this.txbPRTABLRight);
            this.AngleBarLightGB.Controls.Add(this.trbPRTABLTop);
            this.AngleBarLightGB.Controls.Add(this.label121);
            this.AngleBarLightGB.Controls.Add(this.txbPRTABLTop);
            this.AngleBarLightGB.Controls.Add(this.BackToBarLightBtn);
            this.AngleBarLightGB.Controls.Add(this.ABLLeftMinusBtn);
            this.AngleBarLightGB.Controls.Add(this.ABLLeftPlusBtn);
            this.AngleBarLightGB.Controls.Add(this.ABLBottomMinusBtn);
            this.AngleBarLightGB.Controls.Add(this.ABLBottomPlusBtn);
            this.AngleBarLightGB.Controls.Add(this.trbPRTABLLeft);
            this.AngleBarLightGB.Controls.Add(this.label132);
            this.AngleBarLightGB.Controls.Add(this.txbPRTABLLeft);
            this.AngleBarLightGB.Controls.Add(this.trbPRTABLBottom);
            this.AngleBarLightGB.Controls.Add(this.label133);
            this.AngleBarLightGB.Controls.Add(this.txbPRTABLBottom);
            this.AngleBarLightGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AngleBarLightGB.Location = new System.Drawing.Point(12, 67);
            this.AngleBarLightGB.Name = "AngleBarLightGB";
            this.AngleBarLightGB.Size = new System.Drawing.Size(233, 452);
            this.AngleBarLightGB.TabIndex = 296;
            this.AngleBarLightGB.TabStop = false;
            this.AngleBarLightGB.Text = "Camera and Light Source";
            // 
            // ABLRightMinusBtn
            // 
            this.ABLRightMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ABLRightMinusBtn.Image")));
            this.ABLRightMinusBtn.Location = new System.Drawing.Point(16, 163);
            this.ABLRightMinusBtn.Name = "ABLRightMinusBtn";
            this.ABLRightMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.ABLRightMinusBtn.TabIndex = 302;
            this.ABLRightMinusBtn.UseVisualStyleBackColor = true;
            this.ABLRightMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ABLRightMinusBtn_MouseDown);
            this.ABLRightMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ABLRightMinusBtn_MouseUp);
            // 
            // ABLRightPlusBtn
            // 
            this.ABLRightPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ABLRightPlusBtn.Image")));
            this.ABLRightPlusBtn.Location = new System.Drawing.Point(179, 163);
            this.ABLRightPlusBtn.Name = "ABLRightPlusBtn";
            this.ABLRightPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.ABLRightPlusBtn.TabIndex = 301;
            this.ABLRightPlusBtn.UseVisualStyleBackColor = true;
            this.ABLRightPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ABLRightPlusBtn_MouseDown);
            this.ABLRightPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ABLRightPlusBtn_MouseUp);
            // 
            // ABLTopMinusBtn
            // 
            this.ABLTopMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ABLTopMinusBtn.Image")));
            this.ABLTopMinusBtn.Location = new System.Drawing.Point(16, 78);
            this.ABLTopMinusBtn.Name = "ABLTopMinusBtn";
            this.ABLTopMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.ABLTopMinusBtn.TabIndex = 300;
            this.ABLTopMinusBtn.UseVisualStyleBackColor = true;
            this.ABLTopMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ABLTopMinusBtn_MouseDown);
            this.ABLTopMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ABLTopMinusBtn_MouseUp);
            // 
            // ABLTopPlusBtn
            // 
            this.ABLTopPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ABLTopPlusBtn.Image")));
            this.ABLTopPlusBtn.Location = new System.Drawing.Point(179, 78);
            this.ABLTopPlusBtn.Name = "ABLTopPlusBtn";
            this.ABLTopPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.ABLTopPlusBtn.TabIndex = 299;
            this.ABLTopPlusBtn.UseVisualStyleBackColor = true;
            this.ABLTopPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ABLTopPlusBtn_MouseDown);
            this.ABLTopPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ABLTopPlusBtn_MouseUp);
            // 
            // trbPRTABLRight
            // 
            this.trbPRTABLRight.AutoSize = false;
            this.trbPRTABLRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbPRTABLRight.LargeChange = 1;
            this.trbPRTABLRight.Location = new System.Drawing.Point(52, 166);
            this.trbPRTABLRight.Maximum = 255;
            this.trbPRTABLRight.Name = "trbPRTABLRight";
            this.trbPRTABLRight.Size = new System.Drawing.Size(132, 30);
            this.trbPRTABLRight.TabIndex = 297;
            this.trbPRTABLRight.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbPRTABLRight.Scroll += new System.EventHandler(this.trbPRTABLRight_Scroll);
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(15, 117);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(183, 16);
            this.label120.TabIndex = 298;
            this.label120.Text = "Angle Bar Light Right Intensity";
            // 
            // txbPRTABLRight
            // 
            this.txbPRTABLRight.Location = new System.Drawing.Point(153, 135);
            this.txbPRTABLRight.Name = "txbPRTABLRight";
            this.txbPRTABLRight.Size = new System.Drawing.Size(64, 22);
            this.txbPRTABLRight.TabIndex = 296;
            this.txbPRTABLRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbPRTABLRight.TextChanged += new System.EventHandler(this.txbPRTABLRight_TextChanged);
            // 
            // trbPRTABLTop
            // 
            this.trbPRTABLTop.AutoSize = false;
            this.trbPRTABLTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbPRTABLTop.LargeChange = 1;
            this.trbPRTABLTop.Location = new System.Drawing.Point(51, 81);
            this.trbPRTABLTop.Maximum = 255;
            this.trbPRTABLTop.Name = "trbPRTABLTop";
            this.trbPRTABLTop.Size = new System.Drawing.Size(132, 30);
            this.trbPRTABLTop.TabIndex = 294;
            this.trbPRTABLTop.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbPRTABLTop.Scroll += new System.EventHandler(this.trbPRTABLTop_Scroll);
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(14, 32);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(177, 16);
            this.label121.TabIndex = 295;
            this.label121.Text = "Angle Bar Light Top Intensity";
            // 
            // txbPRTABLTop
            // 
            this.txbPRTABLTop.Location = new System.Drawing.Point(152, 50);
            this.txbPRTABLTop.Name = "txbPRTABLTop";
            this.txbPRTABLTop.Size = new System.Drawing.Size(64, 22);
            this.txbPRTABLTop.TabIndex = 293;
            this.txbPRTABLTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbPRTABLTop.TextChanged += new System.EventHandler(this.txbPRTABLTop_TextChanged);
            // 
            // BackToBarLightBtn
            // 
            this.BackToBarLightBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BackToBarLightBtn.Location = new System.Drawing.Point(7, 416);
            this.BackToBarLightBtn.Name = "BackToBarLightBtn";
            this.BackToBarLightBtn.Size = new System.Drawing.Size(108, 30);
            this.BackToBarLightBtn.TabIndex = 292;
            this.BackToBarLightBtn.Text = "Back(Bar Light)";
            this.BackToBarLightBtn.UseVisualStyleBackColor = true;
            this.BackToBarLightBtn.Click += new System.EventHandler(this.BackToBarLightBtn_Click);
            // 
            // ABLLeftMinusBtn
            // 
            this.ABLLeftMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ABLLeftMinusBtn.Image")));
            this.ABLLeftMinusBtn.Location = new System.Drawing.Point(15, 337);
            this.ABLLeftMinusBtn.Name = "ABLLeftMinusBtn";
            this.ABLLeftMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.ABLLeftMinusBtn.TabIndex = 122;
            this.ABLLeftMinusBtn.UseVisualStyleBackColor = true;
            this.ABLLeftMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ABLLeftMinusBtn_MouseDown);
            this.ABLLeftMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ABLLeftMinusBtn_MouseUp);
            // 
            // ABLLeftPlusBtn
            // 
            this.ABLLeftPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ABLLeftPlusBtn.Image")));
            this.ABLLeftPlusBtn.Location = new System.Drawing.Point(178, 337);
            this.ABLLeftPlusBtn.Name = "ABLLeftPlusBtn";
            this.ABLLeftPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.ABLLeftPlusBtn.TabIndex = 121;
            this.ABLLeftPlusBtn.UseVisualStyleBackColor = true;
            this.ABLLeftPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ABLLeftPlusBtn_MouseDown);
            this.ABLLeftPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ABLLeftPlusBtn_MouseUp);
            // 
            // ABLBottomMinusBtn
            // 
            this.ABLBottomMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ABLBottomMinusBtn.Image")));
            this.ABLBottomMinusBtn.Location = new System.Drawing.Point(15, 251);
            this.ABLBottomMinusBtn.Name = "ABLBottomMinusBtn";
            this.ABLBottomMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.ABLBottomMinusBtn.TabIndex = 120;
            this.ABLBottomMinusBtn.UseVisualStyleBackColor = true;
            this.ABLBottomMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ABLBottomMinusBtn_MouseDown);
            this.ABLBottomMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ABLBottomMinusBtn_MouseUp);
            // 
            // ABLBottomPlusBtn
            // 
            this.ABLBottomPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ABLBottomPlusBtn.Image")));
            this.ABLBottomPlusBtn.Location = new System.Drawing.Point(178, 251);
            this.ABLBottomPlusBtn.Name = "ABLBottomPlusBtn";
            this.ABLBottomPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.ABLBottomPlusBtn.TabIndex = 119;
            this.ABLBottomPlusBtn.UseVisualStyleBackColor = true;
            this.ABLBottomPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ABLBottomPlusBtn_MouseDown);
            this.ABLBottomPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ABLBottomPlusBtn_MouseUp);
            // 
            // trbPRTABLLeft
            // 
            this.trbPRTABLLeft.AutoSize = false;
            this.trbPRTABLLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbPRTABLLeft.LargeChange = 1;
            this.trbPRTABLLeft.Location = new System.Drawing.Point(51, 340);
            this.trbPRTABLLeft.Maximum = 255;
            this.trbPRTABLLeft.Name = "trbPRTABLLeft";
            this.trbPRTABLLeft.Size = new System.Drawing.Size(132, 30);
            this.trbPRTABLLeft.TabIndex = 20;
            this.trbPRTABLLeft.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbPRTABLLeft.Scroll += new System.EventHandler(this.trbPRTABLLeft_Scroll);
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(19, 292);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(173, 16);
            this.label132.TabIndex = 21;
            this.label132.Text = "Angle Bar Light Left Intensity";
            // 
            // txbPRTABLLeft
            // 
            this.txbPRTABLLeft.Location = new System.Drawing.Point(152, 309);
            this.txbPRTABLLeft.Name = "txbPRTABLLeft";
            this.txbPRTABLLeft.Size = new System.Drawing.Size(64, 22);
            this.txbPRTABLLeft.TabIndex = 19;
            this.txbPRTABLLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbPRTABLLeft.TextChanged += new System.EventHandler(this.txbPRTABLLeft_TextChanged);
            // 
            // trbPRTABLBottom
            // 
            this.trbPRTABLBottom.AutoSize = false;
            this.trbPRTABLBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbPRTABLBottom.LargeChange = 1;
            this.trbPRTABLBottom.Location = new System.Drawing.Point(50, 254);
            this.trbPRTABLBottom.Maximum = 255;
            this.trbPRTABLBottom.Name = "trbPRTABLBottom";
            this.trbPRTABLBottom.Size = new System.Drawing.Size(132, 30);
            this.trbPRTABLBottom.TabIndex = ImageSaveTotalIndex;
            this.trbPRTABLBottom.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbPRTABLBottom.Scroll += new System.EventHandler(this.trbPRTABLBottom_Scroll);
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(13, 205);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(194, 16);
            this.label133.TabIndex = 18;
            this.label133.Text = "Angle Bar Light Bottom Intensity";
            // 
            // txbPRTABLBottom
            // 
            this.txbPRTABLBottom.Location = new System.Drawing.Point(151, 223);
            this.txbPRTABLBottom.Name = "txbPRTABLBottom";
            this.txbPRTABLBottom.Size = new System.Drawing.Size(64, 22);
            this.txbPRTABLBottom.TabIndex = 16;
            this.txbPRTABLBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txbPRTABLBottom.TextChanged += new System.EventHandler(this.txbPRTABLBottom_TextChanged);
            // 
            // LensGB
            // 
            this.LensGB.Controls.Add(this.mainFocusLabel);
            this.LensGB.Controls.Add(this.label131);
            this.LensGB.Controls.Add(this.FocusMinusBtn);
            this.LensGB.Controls.Add(this.FocusPlusBtn);
            this.LensGB.Controls.Add(this.ZoomMinusBtn);
            this.LensGB.Controls.Add(this.ZoomPlusBtn);
            this.LensGB.Controls.Add(this.FocusLocationLbl);
            this.LensGB.Controls.Add(this.ZoomLocationLbl);
            this.LensGB.Controls.Add(this.LblFocusMotorReading);
            this.LensGB.Controls.Add(this.LblZoomMotorReading);
            this.LensGB.Controls.Add(this.trbFocus);
            this.LensGB.Controls.Add(this.trbZoom);
            this.LensGB.Controls.Add(this.FocusStateLbl);
            this.LensGB.Controls.Add(this.ZoomStateLbl);
            this.LensGB.Controls.Add(this.label69);
            this.LensGB.Controls.Add(this.label68);
            this.LensGB.Controls.Add(this.FocusReadingLbl);
            this.LensGB.Controls.Add(this.ZoomReadingLbl);
            this.LensGB.Controls.Add(this.label47);
            this.LensGB.Controls.Add(this.label48);
            this.LensGB.Controls.Add(this.label63);
            this.LensGB.Controls.Add(this.label67);
            this.LensGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LensGB.Location = new System.Drawing.Point(12, 65);
            this.LensGB.Name = "LensGB";
            this.LensGB.Size = new System.Drawing.Size(233, 276);
            this.LensGB.TabIndex = 111;
            this.LensGB.TabStop = false;
            this.LensGB.Text = "Lens Control";
            // 
            // mainFocusLabel
            // 
            this.mainFocusLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainFocusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainFocusLabel.Location = new System.Drawing.Point(139, 228);
            this.mainFocusLabel.Name = "mainFocusLabel";
            this.mainFocusLabel.Size = new System.Drawing.Size(70, 36);
            this.mainFocusLabel.TabIndex = 130;
            this.mainFocusLabel.Text = "0";
            this.mainFocusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(19, 238);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(80, 16);
            this.label131.TabIndex = 129;
            this.label131.Text = "Focus Index";
            // 
            // FocusMinusBtn
            // 
            this.FocusMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("FocusMinusBtn.Image")));
            this.FocusMinusBtn.Location = new System.Drawing.Point(15, 160);
            this.FocusMinusBtn.Name = "FocusMinusBtn";
            this.FocusMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.FocusMinusBtn.TabIndex = 128;
            this.FocusMinusBtn.UseVisualStyleBackColor = true;
            this.FocusMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FocusMinusBtn_MouseDown);
            this.FocusMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FocusMinusBtn_MouseUp);
            // 
            // FocusPlusBtn
            // 
            this.FocusPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("FocusPlusBtn.Image")));
            this.FocusPlusBtn.Location = new System.Drawing.Point(178, 160);
            this.FocusPlusBtn.Name = "FocusPlusBtn";
            this.FocusPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.FocusPlusBtn.TabIndex = 127;
            this.FocusPlusBtn.UseVisualStyleBackColor = true;
            this.FocusPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FocusPlusBtn_MouseDown);
            this.FocusPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FocusPlusBtn_MouseUp);
            // 
            // ZoomMinusBtn
            // 
            this.ZoomMinusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomMinusBtn.Image")));
            this.ZoomMinusBtn.Location = new System.Drawing.Point(15, 68);
            this.ZoomMinusBtn.Name = "ZoomMinusBtn";
            this.ZoomMinusBtn.Size = new System.Drawing.Size(40, 30);
            this.ZoomMinusBtn.TabIndex = 126;
            this.ZoomMinusBtn.UseVisualStyleBackColor = true;
            this.ZoomMinusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomMinusBtn_MouseDown);
            this.ZoomMinusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomMinusBtn_MouseUp);
            // 
            // ZoomPlusBtn
            // 
            this.ZoomPlusBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZoomPlusBtn.Image")));
            this.ZoomPlusBtn.Location = new System.Drawing.Point(178, 68);
            this.ZoomPlusBtn.Name = "ZoomPlusBtn";
            this.ZoomPlusBtn.Size = new System.Drawing.Size(40, 30);
            this.ZoomPlusBtn.TabIndex = 125;
            this.ZoomPlusBtn.UseVisualStyleBackColor = true;
            this.ZoomPlusBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomPlusBtn_MouseDown);
            this.ZoomPlusBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomPlusBtn_MouseUp);
            // 
            // FocusLocationLbl
            // 
            this.FocusLocationLbl.AutoSize = true;
            this.FocusLocationLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusLocationLbl.Location = new System.Drawing.Point(67, 130);
            this.FocusLocationLbl.Name = "FocusLocationLbl";
            this.FocusLocationLbl.Size = new System.Drawing.Size(15, 16);
            this.FocusLocationLbl.TabIndex = 64;
            this.FocusLocationLbl.Text = "0";
            // 
            // ZoomLocationLbl
            // 
            this.ZoomLocationLbl.AutoSize = true;
            this.ZoomLocationLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZoomLocationLbl.Location = new System.Drawing.Point(67, 46);
            this.ZoomLocationLbl.Name = "ZoomLocationLbl";
            this.ZoomLocationLbl.Size = new System.Drawing.Size(15, 16);
            this.ZoomLocationLbl.TabIndex = 63;
            this.ZoomLocationLbl.Text = "0";
            // 
            // LblFocusMotorReading
            // 
            this.LblFocusMotorReading.AutoSize = true;
            this.LblFocusMotorReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblFocusMotorReading.Location = new System.Drawing.Point(113, 130);
            this.LblFocusMotorReading.Name = "LblFocusMotorReading";
            this.LblFocusMotorReading.Size = new System.Drawing.Size(66, 16);
            this.LblFocusMotorReading.TabIndex = 62;
            this.LblFocusMotorReading.Text = "Reading :";
            // 
            // LblZoomMotorReading
            // 
            this.LblZoomMotorReading.AutoSize = true;
            this.LblZoomMotorReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblZoomMotorReading.Location = new System.Drawing.Point(113, 44);
            this.LblZoomMotorReading.Name = "LblZoomMotorReading";
            this.LblZoomMotorReading.Size = new System.Drawing.Size(66, 16);
            this.LblZoomMotorReading.TabIndex = 61;
            this.LblZoomMotorReading.Text = "Reading :";
            // 
            // trbFocus
            // 
            this.trbFocus.AutoSize = false;
            this.trbFocus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbFocus.LargeChange = 1;
            this.trbFocus.Location = new System.Drawing.Point(52, 164);
            this.trbFocus.Maximum = 255;
            this.trbFocus.Name = "trbFocus";
            this.trbFocus.Size = new System.Drawing.Size(132, 30);
            this.trbFocus.TabIndex = 60;
            this.trbFocus.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbFocus.Scroll += new System.EventHandler(this.trbFocus_Scroll);
            this.trbFocus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbFocus_MouseUp);
            // 
            // trbZoom
            // 
            this.trbZoom.AutoSize = false;
            this.trbZoom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.trbZoom.LargeChange = 1;
            this.trbZoom.Location = new System.Drawing.Point(53, 72);
            this.trbZoom.Maximum = 255;
            this.trbZoom.Name = "trbZoom";
            this.trbZoom.Size = new System.Drawing.Size(132, 30);
            this.trbZoom.TabIndex = 59;
            this.trbZoom.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trbZoom.Scroll += new System.EventHandler(this.trbZoom_Scroll);
            this.trbZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trbZoom_MouseUp);
            // 
            // FocusStateLbl
            // 
            this.FocusStateLbl.AutoSize = true;
            this.FocusStateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusStateLbl.Location = new System.Drawing.Point(155, 110);
            this.FocusStateLbl.Name = "FocusStateLbl";
            this.FocusStateLbl.Size = new System.Drawing.Size(15, 16);
            this.FocusStateLbl.TabIndex = 58;
            this.FocusStateLbl.Text = "0";
            // 
            // ZoomStateLbl
            // 
            this.ZoomStateLbl.AutoSize = true;
            this.ZoomStateLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZoomStateLbl.Location = new System.Drawing.Point(154, 20);
            this.ZoomStateLbl.Name = "ZoomStateLbl";
            this.ZoomStateLbl.Size = new System.Drawing.Size(15, 16);
            this.ZoomStateLbl.TabIndex = 57;
            this.ZoomStateLbl.Text = "0";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(113, 110);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(45, 16);
            this.label69.TabIndex = 56;
            this.label69.Text = "State :";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label68.Location = new System.Drawing.Point(113, 20);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(45, 16);
            this.label68.TabIndex = 55;
            this.label68.Text = "State :";
            // 
            // FocusReadingLbl
            // 
            this.FocusReadingLbl.AutoSize = true;
            this.FocusReadingLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FocusReadingLbl.Location = new System.Drawing.Point(175, 131);
            this.FocusReadingLbl.Name = "FocusReadingLbl";
            this.FocusReadingLbl.Size = new System.Drawing.Size(15, 16);
            this.FocusReadingLbl.TabIndex = 54;
        }
    }
}
