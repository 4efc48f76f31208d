/*
 * Finishes the form's layout by filling the right-docked toolbar, wiring click and form events,
 * adding top-level controls, then resuming layout and ending control initialization.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon.Interface;
using Common;
using System.Collections.Generic;



namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRTForm));
            this.FunctionToolStrip.AutoSize = false;
            this.FunctionToolStrip.BackgroundImage = global::BRITETO.Properties.Resources.back;
            this.FunctionToolStrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.FunctionToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.FunctionToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CalibrationTSBtn,
            this.SettingTSBtn,
            this.CameraTSBtn,
            this.SetupTSBtn,
            this.TSSAutorun,
            this.ManualTSBtn,
            this.AutorunTSBtn,
            this.StopTSBtn});
            this.FunctionToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.FunctionToolStrip.Location = new System.Drawing.Point(780, 0);
            this.FunctionToolStrip.Name = "FunctionToolStrip";
            this.FunctionToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.FunctionToolStrip.Size = new System.Drawing.Size(70, 661);
            this.FunctionToolStrip.TabIndex = 0;
            this.FunctionToolStrip.Text = "FunctionToolStrip";
            // CalibrationTSBtn
            this.CalibrationTSBtn.AutoSize = false;
            this.CalibrationTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrationTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("CalibrationTSBtn.Image")));
            this.CalibrationTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CalibrationTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CalibrationTSBtn.Name = "CalibrationTSBtn";
            this.CalibrationTSBtn.Size = new System.Drawing.Size(70, 70);
            this.CalibrationTSBtn.Text = "Calibration";
            this.CalibrationTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.CalibrationTSBtn.Click += new System.EventHandler(this.CalibrationTSBtn_Click);
            // SettingTSBtn
            this.SettingTSBtn.AutoSize = false;
            this.SettingTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SettingTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("SettingTSBtn.Image")));
            this.SettingTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SettingTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SettingTSBtn.Name = "SettingTSBtn";
            this.SettingTSBtn.Size = new System.Drawing.Size(70, 70);
            this.SettingTSBtn.Text = "Setting";
            this.SettingTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SettingTSBtn.Click += new System.EventHandler(this.SettingTSBtn_Click);
            // CameraTSBtn
            this.CameraTSBtn.AutoSize = false;
            this.CameraTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CameraTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("CameraTSBtn.Image")));
            this.CameraTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.CameraTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CameraTSBtn.Name = "CameraTSBtn";
            this.CameraTSBtn.Size = new System.Drawing.Size(70, 70);
            this.CameraTSBtn.Text = "Camera";
            this.CameraTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.CameraTSBtn.Click += new System.EventHandler(this.CameraTSBtn_Click);
            // SetupTSBtn
            this.SetupTSBtn.AutoSize = false;
            this.SetupTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetupTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("SetupTSBtn.Image")));
            this.SetupTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SetupTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetupTSBtn.Name = "SetupTSBtn";
            this.SetupTSBtn.Size = new System.Drawing.Size(70, 70);
            this.SetupTSBtn.Text = "Setup";
            this.SetupTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SetupTSBtn.Click += new System.EventHandler(this.SetupTSBtn_Click);
            // TSSAutorun
            this.TSSAutorun.Name = "TSSAutorun";
            this.TSSAutorun.Size = new System.Drawing.Size(68, 6);
            // ManualTSBtn
            this.ManualTSBtn.AutoSize = false;
            this.ManualTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ManualTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("ManualTSBtn.Image")));
            this.ManualTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ManualTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ManualTSBtn.Name = "ManualTSBtn";
            this.ManualTSBtn.Size = new System.Drawing.Size(70, 70);
            this.ManualTSBtn.Text = "Manual";
            this.ManualTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ManualTSBtn.Click += new System.EventHandler(this.ManualTSBtn_Click);
            // AutorunTSBtn
            this.AutorunTSBtn.AutoSize = false;
            this.AutorunTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutorunTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("AutorunTSBtn.Image")));
            this.AutorunTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AutorunTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AutorunTSBtn.Name = "AutorunTSBtn";
            this.AutorunTSBtn.Size = new System.Drawing.Size(70, 70);
            this.AutorunTSBtn.Text = "Autorun";
            this.AutorunTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AutorunTSBtn.Click += new System.EventHandler(this.AutorunTSBtn_Click);
            // StopTSBtn
            this.StopTSBtn.AutoSize = false;
            this.StopTSBtn.Enabled = false;
            this.StopTSBtn.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StopTSBtn.Image = ((System.Drawing.Image)(resources.GetObject("StopTSBtn.Image")));
            this.StopTSBtn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.StopTSBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.StopTSBtn.Name = "StopTSBtn";
            this.StopTSBtn.Size = new System.Drawing.Size(70, 70);
            this.StopTSBtn.Text = "Stop";
            this.StopTSBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.StopTSBtn.Click += new System.EventHandler(this.StopTSBtn_Click);
            // PRTForm
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1115, 661);
            this.ControlBox = false;
            this.Controls.Add(this.DisplayGroupBox);
            this.Controls.Add(this.Swap2ndImageBtn);
            this.Controls.Add(this.ZoomGroupBox);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.FunctionToolStrip);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PicBoxPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "PRTForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Vision 2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Vision2Form_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Vision2Form_FormClosed);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Vision2Form_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Vision2Form_DragEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Vision2Form_Paint);
            this.InfoTabControl.ResumeLayout(false);
            this.SettingPage.ResumeLayout(false);
            this.tcSetting.ResumeLayout(false);
            this.tpSettingMain.ResumeLayout(false);
            this.tpSettingMain.PerformLayout();
            this.ChipPanel.ResumeLayout(false);
            this.gbCornerChipPanel.ResumeLayout(false);
            this.gbCornerChip.ResumeLayout(false);
            this.gbCornerChip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbCornerChipThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCornerChip)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChipOutThresholdTB)).EndInit();
            this.ChipSettingGB.ResumeLayout(false);
            this.ChipSettingGB.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbChipROIMethod.ResumeLayout(false);
            this.gbChipROIMethod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChipThresholdTB)).EndInit();
            this.MainSettingPanel.ResumeLayout(false);
            this.ContaminationGB.ResumeLayout(false);
            this.ContaminationGB.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CrackThresholdTB)).EndInit();
            this.tpSettingSubROIs.ResumeLayout(false);
            this.tpSettingBGA.ResumeLayout(false);
            this.tpSettingBGA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SetMissingBumpThresTB)).EndInit();
            this.tpSettingFlip90.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpSetting5S.ResumeLayout(false);
            this.Main5SGB.ResumeLayout(false);
            this.Main5SGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SWChipBottomThresholdTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWChipRightThresholdTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWChipLeftThresholdTB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SWChipTopThresholdTB)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.SWCrackGB.ResumeLayout(false);
            this.SWCrackGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trb5SCrackThreshold)).EndInit();
            this.InfoPage.ResumeLayout(false);
            this.InfoPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrainDieT4PicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrainDieT3PicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrainDieT2PicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrainDieT1PicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrainDiePicBox)).EndInit();
            this.tcInfo.ResumeLayout(false);
            this.tpInfoMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate4Indicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate3Indicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate2Indicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTemplate1Indicator)).EndInit();
            this.tpInfoSubROIs.ResumeLayout(false);
            this.tpSetup.ResumeLayout(false);
            this.tpSetup.PerformLayout();
            this.gbCrosshair.ResumeLayout(false);
            this.gbCrosshair.PerformLayout();
            this.CalibrationTabPage.ResumeLayout(false);
            this.CalibrationTabPage.PerformLayout();
            this.CircleGaugeGBox.ResumeLayout(false);
            this.CircleGaugeGBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ThresholdTB)).EndInit();
            this.gbCalibration.ResumeLayout(false);
            this.gbCalibration.PerformLayout();
            this.CameraPage.ResumeLayout(false);
            this.MainCameraPanel.ResumeLayout(false);
            this.MainCameraPanel.PerformLayout();
            this.CNLSGB.ResumeLayout(false);
            this.CNLSGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GainTrackBar)).EndInit();
            this.SetFOVGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trbPRTRL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbPRTSP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShutterTrackBar)).EndInit();
            this.AngleBarLightGB.ResumeLayout(false);
            this.AngleBarLightGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbPRTABLRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbPRTABLTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbPRTABLLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbPRTABLBottom)).EndInit();
            this.LensGB.ResumeLayout(false);
            this.LensGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbFocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbZoom)).EndInit();
            this.BarLightGB.ResumeLayout(false);
            this.BarLightGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbPRTBL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbPRTBL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbPRTBL4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbPRTBL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudFilterSens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSWFilterSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numudFilterSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbSWFilterSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5SRhtCrackThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5SLftCrackThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5SBotCrackThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trb5STopCrackThreshold)).EndInit();
            this.panel1.ResumeLayout(false);
            this.PicBoxPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RedrawPicBox)).EndInit();
            this.ZoomGroupBox.ResumeLayout(false);
            this.DisplayGroupBox.ResumeLayout(false);
            this.DisplayGroupBox.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.FunctionToolStrip.ResumeLayout(false);
            this.FunctionToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
