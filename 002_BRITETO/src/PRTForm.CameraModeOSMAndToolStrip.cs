/*
 * Backs the camera-mode page of the form and the tools around it: entering camera mode, picking
 * and drawing two-point measurements, loading dropped images, previewing the chip threshold,
 * editing the template, saving settings, stopping autorun and loading calibration. The handlers
 * share state through the static SMPRT, SMMain and OSM_SMemory holders and through the vision
 * processor m_VPPRT. Clicks on the redraw picture box are turned into image coordinates and stored
 * in OSM_SMemory's point arrays, and RedrawOSM later draws those points with m_gRedraw. Most
 * handlers end by setting SMPRT.IsUpdateUI after they change what is drawn.
 */
namespace BRITETO
{
    using Common;
    using Euresys.Open_eVision_2_8;
    using SideWallComponent;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using VisionCommon;
    using VisionCommon.Interface;
    using VisionCommon.SubROI;

    public partial class PRTForm : Form, IVisionModule
    {
        private void SetCameraMode()
        {
            // The motor connection is only checked when SMPRT says a motor is connected.
            if (SMPRT.IsConnectMotor)
            {
                CheckMotorConnection();
            }
            // Camera mode is the only mode flag left true here; the other four mode flags are
            // cleared together.
            SMPRT.IsCameraMode = true;
            SMPRT.IsCalibrationMode = false;
            SMPRT.IsSettingMode = false;
            SMPRT.IsOfflineMode = false;
            SMPRT.IsSetupMode = false;
            // Only the camera button stays enabled and checked, so the calibration, setting and
            // setup buttons can't be pressed while in camera mode.
            this.CameraTSBtn.Enabled = true;
            this.CameraTSBtn.Checked = true;
            this.CalibrationTSBtn.Enabled = false;
            this.CalibrationTSBtn.Checked = false;
            this.SettingTSBtn.Enabled = false;
            this.SettingTSBtn.Checked = false;
            this.SetupTSBtn.Enabled = false;
            this.SetupTSBtn.Checked = false;
            this.InfoTabControl.SelectedTab = this.CameraPage;
            // Each chained assignment loads one stored value into the track bar, the matching m_
            // field and the text box. A WinForms TrackBar throws if Value is set outside
            // Minimum..Maximum, so these stored values must already fit each bar's range; only
            // zoom and focus are clamped further down.
            this.GainTxtBox.Text = SMPRT.CameraGain.ToString();
            this.GainTrackBar.Value = this.m_nSettingGain = SMPRT.CameraGain;
            this.ShutterTxtBox.Text = SMPRT.CameraShutter.ToString();
            this.ShutterTrackBar.Value = this.m_nSettingShutter = SMPRT.CameraShutter;
            // Lighting intensities follow the same pattern. PRTLLIntensity has no track bar here,
            // but its copy is still taken into the Normal set below.
            this.trbPRTSP.Value = this.m_PRTSPIntensity = SMPRT.PRTSPIntensity;
            this.txbPRTSP.Text = SMPRT.PRTSPIntensity.ToString();
            this.trbPRTRL.Value = this.m_PRTRLIntensity = SMPRT.PRTRLIntensity;
            this.txbPRTRL.Text = SMPRT.PRTRLIntensity.ToString();
            this.trbPRTBL1.Value = this.m_PRTBL1Intensity = SMPRT.PRTBL1Intensity;
            this.txbPRTBL1.Text = SMPRT.PRTBL1Intensity.ToString();
            this.trbPRTBL2.Value = this.m_PRTBL2Intensity = SMPRT.PRTBL2Intensity;
            this.txbPRTBL2.Text = SMPRT.PRTBL2Intensity.ToString();
            this.trbPRTBL3.Value = this.m_PRTBL3Intensity = SMPRT.PRTBL3Intensity;
            this.txbPRTBL3.Text = SMPRT.PRTBL3Intensity.ToString();
            this.trbPRTBL4.Value = this.m_PRTBL4Intensity = SMPRT.PRTBL4Intensity;
            this.txbPRTBL4.Text = SMPRT.PRTBL4Intensity.ToString();
            this.trbPRTABLLeft.Value = this.m_PRTABLLeftIntensity = SMPRT.PRTABLLeftIntensity;
            this.txbPRTABLLeft.Text = SMPRT.PRTABLLeftIntensity.ToString();
            this.trbPRTABLTop.Value = this.m_PRTABLTopIntensity = SMPRT.PRTABLTopIntensity;
            this.txbPRTABLTop.Text = SMPRT.PRTABLTopIntensity.ToString();
            this.trbPRTABLRight.Value = this.m_PRTABLRightIntensity = SMPRT.PRTABLRightIntensity;
            this.txbPRTABLRight.Text = SMPRT.PRTABLRightIntensity.ToString();
            this.trbPRTABLBottom.Value = this.m_PRTABLBottomIntensity = SMPRT.PRTABLBottomIntensity;
            this.txbPRTABLBottom.Text = SMPRT.PRTABLBottomIntensity.ToString();
            // Both switch buttons are hidden together when the main settings report a 25MP camera.
            this.SwitchLSCSBtn.Visible = this.SwitchMotorBtn.Visible = !SMMain.Is25MPCamera;
            // The trigger counter and trigger list restart at the first entry. For snap and FOV,
            // the enum's integer value is used directly as the combo box index.
            SMPRT.nCurTrg = 0;
            this.CmbTrigger.SelectedIndex = 0;
            this.CmbSnap.SelectedIndex = (int)SMPRT.m_SnapMode;
            this.cmbFOV.SelectedIndex = (int)SMPRT.m_FOVMode;
            // Copies the current values into the Normal set, one field per value in SMPRT, so each
            // snap type keeps its own gain, shutter and lighting.
            this.m_nSettingGainNormal = SMPRT.CameraGain;
            this.m_nSettingShutterNormal = SMPRT.CameraShutter;
            this.m_PRTSPIntensityNormal = SMPRT.PRTSPIntensity;
            this.m_PRTRLIntensityNormal = SMPRT.PRTRLIntensity;
            this.m_PRTLLIntensityNormal = SMPRT.PRTLLIntensity;
            this.m_PRTBL1IntensityNormal = SMPRT.PRTBL1Intensity;
            this.m_PRTBL2IntensityNormal = SMPRT.PRTBL2Intensity;
            this.m_PRTBL3IntensityNormal = SMPRT.PRTBL3Intensity;
            this.m_PRTBL4IntensityNormal = SMPRT.PRTBL4Intensity;
            this.m_PRTABLTopIntensityNormal = SMPRT.PRTABLTopIntensity;
            this.m_PRTABLRightIntensityNormal = SMPRT.PRTABLRightIntensity;
            this.m_PRTABLBottomIntensityNormal = SMPRT.PRTABLBottomIntensity;
            this.m_PRTABLLeftIntensityNormal = SMPRT.PRTABLLeftIntensity;
            // The 2nd set mirrors the SMPRT properties with the 2nd suffix, member for member like
            // the Normal set.
            this.m_nSettingGain2nd = SMPRT.CameraGain2nd;
            this.m_nSettingShutter2nd = SMPRT.CameraShutter2nd;
            this.m_PRTSPIntensity2nd = SMPRT.PRTSPIntensity2nd;
            this.m_PRTRLIntensity2nd = SMPRT.PRTRLIntensity2nd;
            this.m_PRTLLIntensity2nd = SMPRT.PRTLLIntensity2nd;
            this.m_PRTBL1Intensity2nd = SMPRT.PRTBL1Intensity2nd;
            this.m_PRTBL2Intensity2nd = SMPRT.PRTBL2Intensity2nd;
            this.m_PRTBL3Intensity2nd = SMPRT.PRTBL3Intensity2nd;
            this.m_PRTBL4Intensity2nd = SMPRT.PRTBL4Intensity2nd;
            this.m_PRTABLTopIntensity2nd = SMPRT.PRTABLTopIntensity2nd;
            this.m_PRTABLRightIntensity2nd = SMPRT.PRTABLRightIntensity2nd;
            this.m_PRTABLBottomIntensity2nd = SMPRT.PRTABLBottomIntensity2nd;
            this.m_PRTABLLeftIntensity2nd = SMPRT.PRTABLLeftIntensity2nd;
            // The 5S set, copied the same way from the properties with the 5S suffix.
            this.m_nSettingGain5S = SMPRT.CameraGain5S;
            this.m_nSettingShutter5S = SMPRT.CameraShutter5S;
            this.m_PRTSPIntensity5S = SMPRT.PRTSPIntensity5S;
            this.m_PRTRLIntensity5S = SMPRT.PRTRLIntensity5S;
            this.m_PRTLLIntensity5S = SMPRT.PRTLLIntensity5S;
            this.m_PRTBL1Intensity5S = SMPRT.PRTBL1Intensity5S;
            this.m_PRTBL2Intensity5S = SMPRT.PRTBL2Intensity5S;
            this.m_PRTBL3Intensity5S = SMPRT.PRTBL3Intensity5S;
            this.m_PRTBL4Intensity5S = SMPRT.PRTBL4Intensity5S;
            this.m_PRTABLTopIntensity5S = SMPRT.PRTABLTopIntensity5S;
            this.m_PRTABLRightIntensity5S = SMPRT.PRTABLRightIntensity5S;
            this.m_PRTABLBottomIntensity5S = SMPRT.PRTABLBottomIntensity5S;
            this.m_PRTABLLeftIntensity5S = SMPRT.PRTABLLeftIntensity5S;
            // The Collet set, copied from the properties with the Collet suffix.
            this.m_nSettingGainCollet = SMPRT.CameraGainCollet;
            this.m_nSettingShutterCollet = SMPRT.CameraShutterCollet;
            this.m_PRTSPIntensityCollet = SMPRT.PRTSPIntensityCollet;
            this.m_PRTRLIntensityCollet = SMPRT.PRTRLIntensityCollet;
            this.m_PRTLLIntensityCollet = SMPRT.PRTLLIntensityCollet;
            this.m_PRTBL1IntensityCollet = SMPRT.PRTBL1IntensityCollet;
            this.m_PRTBL2IntensityCollet = SMPRT.PRTBL2IntensityCollet;
            this.m_PRTBL3IntensityCollet = SMPRT.PRTBL3IntensityCollet;
            this.m_PRTBL4IntensityCollet = SMPRT.PRTBL4IntensityCollet;
            this.m_PRTABLTopIntensityCollet = SMPRT.PRTABLTopIntensityCollet;
            this.m_PRTABLRightIntensityCollet = SMPRT.PRTABLRightIntensityCollet;
            this.m_PRTABLBottomIntensityCollet = SMPRT.PRTABLBottomIntensityCollet;
            this.m_PRTABLLeftIntensityCollet = SMPRT.PRTABLLeftIntensityCollet;
            // The TR set, copied from the properties with the TR suffix.
            this.m_nSettingGainTR = SMPRT.CameraGainTR;
            this.m_nSettingShutterTR = SMPRT.CameraShutterTR;
            this.m_PRTSPIntensityTR = SMPRT.PRTSPIntensityTR;
            this.m_PRTRLIntensityTR = SMPRT.PRTRLIntensityTR;
            this.m_PRTLLIntensityTR = SMPRT.PRTLLIntensityTR;
            this.m_PRTBL1IntensityTR = SMPRT.PRTBL1IntensityTR;
            this.m_PRTBL2IntensityTR = SMPRT.PRTBL2IntensityTR;
            this.m_PRTBL3IntensityTR = SMPRT.PRTBL3IntensityTR;
            this.m_PRTBL4IntensityTR = SMPRT.PRTBL4IntensityTR;
            this.m_PRTABLTopIntensityTR = SMPRT.PRTABLTopIntensityTR;
            this.m_PRTABLRightIntensityTR = SMPRT.PRTABLRightIntensityTR;
            this.m_PRTABLBottomIntensityTR = SMPRT.PRTABLBottomIntensityTR;
            this.m_PRTABLLeftIntensityTR = SMPRT.PRTABLLeftIntensityTR;
            // The BL set, copied from the properties with the BL suffix.
            this.m_nSettingGainBL = SMPRT.CameraGainBL;
            this.m_nSettingShutterBL = SMPRT.CameraShutterBL;
            this.m_PRTSPIntensityBL = SMPRT.PRTSPIntensityBL;
            this.m_PRTRLIntensityBL = SMPRT.PRTRLIntensityBL;
            this.m_PRTLLIntensityBL = SMPRT.PRTLLIntensityBL;
            this.m_PRTBL1IntensityBL = SMPRT.PRTBL1IntensityBL;
            this.m_PRTBL2IntensityBL = SMPRT.PRTBL2IntensityBL;
            this.m_PRTBL3IntensityBL = SMPRT.PRTBL3IntensityBL;
            this.m_PRTBL4IntensityBL = SMPRT.PRTBL4IntensityBL;
            this.m_PRTABLTopIntensityBL = SMPRT.PRTABLTopIntensityBL;
            this.m_PRTABLRightIntensityBL = SMPRT.PRTABLRightIntensityBL;
            this.m_PRTABLBottomIntensityBL = SMPRT.PRTABLBottomIntensityBL;
            this.m_PRTABLLeftIntensityBL = SMPRT.PRTABLLeftIntensityBL;
            // Runs only after every per-snap copy above has been filled from SMPRT.
            this.ResetDefaultGrabSetting();
            this.LensGB.Visible = SMPRT.IsConnectMotor;
            // Zoom is clamped into the track bar's range rather than assigned directly. For
            // example, with a range of 0..1000 and ZoomLocation 1200, the bar is set to 1000.
            if (this.ZoomLocation < this.trbZoom.Minimum)
            {
                this.trbZoom.Value = this.trbZoom.Minimum;
            }
            else if (this.ZoomLocation > this.trbZoom.Maximum)
            {
                this.trbZoom.Value = this.trbZoom.Maximum;
            }
            else
            {
                this.trbZoom.Value = this.ZoomLocation;
            }
            // Focus is clamped the same way as zoom.
            if (this.FocusLocation < this.trbFocus.Minimum)
            {
                this.trbFocus.Value = this.trbFocus.Minimum;
            }
            else if (this.FocusLocation > this.trbFocus.Maximum)
            {
                this.trbFocus.Value = this.trbFocus.Maximum;
            }
            else
            {
                this.trbFocus.Value = this.FocusLocation;
            }
            // The labels show the clamped bar values, so they can differ from the raw zoom and
            // focus locations.
            this.ZoomLocationLbl.Text = this.trbZoom.Value.ToString();
            this.FocusLocationLbl.Text = this.trbFocus.Value.ToString();
            // The main camera panel and the CNLSGB group are brought to the front, and the lens
            // group is hidden.
            this.MainCameraPanel.BringToFront();
            this.LensGB.Visible = false;
            this.CNLSGB.Visible = true;
            this.CNLSGB.BringToFront();
            // Switching is offered only toward the motor view, because the CNLSGB view is the one
            // now showing.
            this.SwitchLSCSBtn.Enabled = false;
            this.SwitchMotorBtn.Enabled = true;
            this.TBTimer.Enabled = true;
            // The focus ROI is placed first, and only then is it marked for drawing.
            this.m_VPPRT.SetFocusROI();
            SMPRT.IsDrawFocusROI = true;
            SMPRT.IsUpdateUI = true;
            this.focus();
        }

        public void PassOSM()
        {
            // Hands the current crosshair and the pixel size in micrometres to OSM_SMemory, so the
            // measurement side can turn pixel distances into physical lengths.
            OSM_SMemory.CrosshairPoint = this.m_VPPRT.CrosshairPoint;
            OSM_SMemory.PixelSize = new SizeF(this.m_VPPRT.Calibration.PixelWidth_um, this.m_VPPRT.Calibration.PixelHeight_um);
        }

        private void RedrawPicBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Converts display coordinates to image coordinates by dividing by the display zoom
            // scale, and Convert.ToInt32 rounds to the nearest integer with ties going to the even
            // one. For example, at a scale of 0.5 a click at (200, 100) becomes (400, 200).
            this.m_ClickPoint = new System.Drawing.Point(Convert.ToInt32(e.X / SMPRT.DisplayZoomScaleX), Convert.ToInt32(e.Y / SMPRT.DisplayZoomScaleY));
            // While picking, each click fills the next slot, and the post-increment moves the
            // index on. After the second click the index goes back to 0 and the finish flag is
            // set. The picking flag isn't cleared here, so a third click overwrites slot 0.
            if (OSM_SMemory.IsGettingPoints)
            {
                OSM_SMemory.TwoPoints[OSM_SMemory.PointsGetted++] = new PointF((float)this.m_ClickPoint.X, (float)this.m_ClickPoint.Y);
                if (OSM_SMemory.PointsGetted >= 2)
                {
                    OSM_SMemory.PointsGetted = 0;
                    OSM_SMemory.IsFinishGetPoints = true;
                }
            }
            // The second pair works the same way. If both picking flags are set, one click feeds
            // both pairs.
            if (OSM_SMemory.IsGettingPoints_2)
            {
                OSM_SMemory.TwoPoints_2[OSM_SMemory.PointsGetted_2++] = new PointF((float)this.m_ClickPoint.X, (float)this.m_ClickPoint.Y);
                if (OSM_SMemory.PointsGetted_2 >= 2)
                {
                    OSM_SMemory.PointsGetted_2 = 0;
                    OSM_SMemory.IsFinishGetPoints_2 = true;
                }
            }
            // A right click resets the zoom. It is checked after recording, so when picking is
            // active a right click also records a point.
            if (e.Button == MouseButtons.Right)
            {
                this.ResetZoom();
            }
            SMPRT.IsUpdateUI = true;
        }

        private void RedrawOSM()
        {
            int index;
            // PointF.IsEmpty is true when both X and Y are 0, so a point picked exactly at the
            // image origin counts as unset. With both points set, the code draws the line between
            // them, a 50-pixel horizontal reference from the first point, and an arc of radius
            // about 10 around it.
            if (!OSM_SMemory.TwoPoints[0].IsEmpty && !OSM_SMemory.TwoPoints[1].IsEmpty)
            {
                this.m_gRedraw.DrawLine(this.m_PenOSM, OSM_SMemory.TwoPoints[0], OSM_SMemory.TwoPoints[1]);
                this.m_gRedraw.DrawLine(this.m_PenOSM, OSM_SMemory.TwoPoints[0].X, OSM_SMemory.TwoPoints[0].Y, OSM_SMemory.TwoPoints[0].X + 50f, OSM_SMemory.TwoPoints[0].Y);
                // The arc starts at 0 and sweeps by the Atan2 angle of the segment, passed through
                // MathHelper.Angle_deg. For example, the points (100,100) and (200,200) give
                // Atan2(100,100) = π/4. Because screen Y grows downward, a positive sweep turns
                // clockwise.
                this.m_gRedraw.DrawArc(this.m_PenOSM, OSM_SMemory.TwoPoints[0].X - 10f, OSM_SMemory.TwoPoints[0].Y - 10f, 21f, 21f, 0f, (float)MathHelper.Angle_deg(Math.Atan2((double)(OSM_SMemory.TwoPoints[1].Y - OSM_SMemory.TwoPoints[0].Y), (double)(OSM_SMemory.TwoPoints[1].X - OSM_SMemory.TwoPoints[0].X))));
            }
            // Each set point is marked with a small X made of two 6-pixel diagonals.
            for (index = 0; index < OSM_SMemory.TwoPoints.Length; index++)
            {
                if (!OSM_SMemory.TwoPoints[index].IsEmpty)
                {
                    this.m_gRedraw.DrawLine(this.m_PenOSM, OSM_SMemory.TwoPoints[index].X - 3f, OSM_SMemory.TwoPoints[index].Y - 3f, OSM_SMemory.TwoPoints[index].X + 3f, OSM_SMemory.TwoPoints[index].Y + 3f);
                    this.m_gRedraw.DrawLine(this.m_PenOSM, OSM_SMemory.TwoPoints[index].X + 3f, OSM_SMemory.TwoPoints[index].Y - 3f, OSM_SMemory.TwoPoints[index].X - 3f, OSM_SMemory.TwoPoints[index].Y + 3f);
                }
            }
            // The second pair is drawn exactly like the first, with the same pen.
            if (!OSM_SMemory.TwoPoints_2[0].IsEmpty && !OSM_SMemory.TwoPoints_2[1].IsEmpty)
            {
                this.m_gRedraw.DrawLine(this.m_PenOSM, OSM_SMemory.TwoPoints_2[0], OSM_SMemory.TwoPoints_2[1]);
                this.m_gRedraw.DrawLine(this.m_PenOSM, OSM_SMemory.TwoPoints_2[0].X, OSM_SMemory.TwoPoints_2[0].Y, OSM_SMemory.TwoPoints_2[0].X + 50f, OSM_SMemory.TwoPoints_2[0].Y);
                this.m_gRedraw.DrawArc(this.m_PenOSM, OSM_SMemory.TwoPoints_2[0].X - 10f, OSM_SMemory.TwoPoints_2[0].Y - 10f, 21f, 21f, 0f, (float)MathHelper.Angle_deg(Math.Atan2((double)(OSM_SMemory.TwoPoints_2[1].Y - OSM_SMemory.TwoPoints_2[0].Y), (double)(OSM_SMemory.TwoPoints_2[1].X - OSM_SMemory.TwoPoints_2[0].X))));
            }
            for (index = 0; index < OSM_SMemory.TwoPoints_2.Length; index++)
            {
                if (!OSM_SMemory.TwoPoints_2[index].IsEmpty)
                {
                    this.m_gRedraw.DrawLine(this.m_PenOSM, OSM_SMemory.TwoPoints_2[index].X - 3f, OSM_SMemory.TwoPoints_2[index].Y - 3f, OSM_SMemory.TwoPoints_2[index].X + 3f, OSM_SMemory.TwoPoints_2[index].Y + 3f);
                    this.m_gRedraw.DrawLine(this.m_PenOSM, OSM_SMemory.TwoPoints_2[index].X + 3f, OSM_SMemory.TwoPoints_2[index].Y - 3f, OSM_SMemory.TwoPoints_2[index].X - 3f, OSM_SMemory.TwoPoints_2[index].Y + 3f);
                }
            }
        }

        private void btnCenter_Click(object sender, EventArgs e)
        {
            // The crosshair moves to the first die's centre only when its edge search did not
            // fail; otherwise the click does nothing.
            if (!this.m_VPPRT.FSDieInfo[0].IsEdgeFail)
            {
                PointF tf = new PointF(this.m_VPPRT.FSDieInfo[0].Center.X, this.m_VPPRT.FSDieInfo[0].Center.Y);
                this.m_VPPRT.CrosshairPoint = tf;
                SMPRT.IsUpdateUI = true;
            }
        }

        private void Vision2Form_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used. If the data is not a file drop, GetData returns
            // null and nothing happens.
            string[] file = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (file != null)
            {
                // The branch order decides the target when more than one view flag is set, and the
                // first matching flag wins. If no flag is set, the drop is ignored.
                if (this.IsShow1stImage)
                {
                    // The 1st, bump and 5S targets ask for confirmation with No as the default
                    // button, so pressing Enter cancels the load.
                    if (MessageBox.Show("Do you want to open as 1st Snap Image?", "Pre Tape Open Image", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        this.LoadImage(file[0]);
                    }
                }
                else if (this.IsShowBumpImage)
                {
                    if (MessageBox.Show("Do you want to open as 2nd Snap Bump Image?", "Pre Tape Open Image", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        this.LoadImage2nd(file[0]);
                    }
                }
                else if (this.IsShow5SImage)
                {
                    if (MessageBox.Show("Do you want to open as 3rd Snap 5S Image?", "Pre Tape Open Image", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        this.LoadImage5S(file[0]);
                    }
                }
                else if (this.IsShow5SBL)
                {
                    // The 5S BL and 5S TR views load the dropped file straight away, without a
                    // prompt.
                    this.LoadImage5SBL(file[0]);
                }
                else if (this.IsShow5STR)
                {
                    this.LoadImage5STR(file[0]);
                }
            }
        }

        private void Vision2Form_DragEnter(object sender, DragEventArgs e)
        {
            // A drop is only accepted when the first file ends in ".bmp" or ".jpg". EndsWith is
            // case-sensitive here, so ".BMP" is refused; the effect then stays None and the
            // DragDrop handler never runs.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && (((string[])e.Data.GetData(DataFormats.FileDrop))[0].EndsWith(".bmp") || ((string[])e.Data.GetData(DataFormats.FileDrop))[0].EndsWith(".jpg")))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Any earlier result form is disposed before a new one is built. A disposed WinForms
            // control leaves its parent's Controls collection.
            if (this.m_SubROIResult != null)
            {
                this.m_SubROIResult.Dispose();
            }
            if ((this.m_VPPRT.FSDieInfo[0].SubROIResult != null) && !SMMain.IsProductionMode)
            {
                this.m_SubROIResult = new SubROIResult(this.m_VPPRT.FSDieInfo[0].SubROIResult, VisionCommon.VisionCode.PreTape);
                // A Form must have TopLevel set to false before it can be added as a child
                // control; otherwise WinForms throws.
                this.m_SubROIResult.TopLevel = false;
                this.tpInfoSubROIs.Controls.Add(this.m_SubROIResult);
                this.tpInfoSubROIs.Controls[0].Show();
            }
        }

        private void AutorunTSBtn_Click(object sender, EventArgs e)
        {
        }

        private void ManualTSBtn_Click(object sender, EventArgs e)
        {
        }

        private void ChipThresholdTB_Scroll(object sender, EventArgs e)
        {
            // Binarizes bwMain into bwCalibration at the bar value, then redraws the threshold
            // overlay. Corner points are added only while matched dies are being shown.
            EasyImage.Threshold((EROIBW8)this.m_VPPRT.bwMain, (EROIBW8)this.m_VPPRT.bwCalibration, (uint)this.ChipThresholdTB.Value);
            // Setting this text from code doesn't focus the text box, so the TextChanged handler
            // below does not apply it a second time.
            this.ChipThresholdTxtBox.Text = this.ChipThresholdTB.Value.ToString();
            this.m_VPPRT.RedrawChipThreshold(this.m_gRedraw);
            if (SMMain.IsShowMatchedDie)
            {
                this.DrawCornerPoint(this.m_gRedraw);
            }
        }

        private void ChipBinarizeTxtBox_TextChanged(object sender, EventArgs e)
        {
            // The field is zeroed first. If the box is not focused, it stays 0, because the &&
            // stops before TryParse runs.
            this.m_nSettingChipThreshold = 0;
            // Only typed input in the range 0..254 is applied. For example, "300" parses but is
            // rejected, leaving the field at 300 while the bar stays unchanged, and "abc" makes
            // TryParse fail and leaves 0.
            if (this.ChipThresholdTxtBox.Focused && (int.TryParse(this.ChipThresholdTxtBox.Text, out this.m_nSettingChipThreshold) && ((this.m_nSettingChipThreshold <= 0xfe) && (this.m_nSettingChipThreshold >= 0))))
            {
                this.ChipThresholdTB.Value = this.m_nSettingChipThreshold;
                EasyImage.Threshold((EROIBW8)this.m_VPPRT.bwMain, (EROIBW8)this.m_VPPRT.bwCalibration, (uint)this.ChipThresholdTB.Value);
                this.m_VPPRT.RedrawChipThreshold(this.m_gRedraw);
            }
        }

        private void TrainDiePicBox_DoubleClick(object sender, EventArgs e)
        {
            // Template editing is blocked in production mode. The template form is modal, so the
            // code below runs only after it closes.
            if (!SMMain.IsProductionMode)
            {
                this.m_TemplateForm = new PRTTemplateForm();
                this.m_TemplateForm.ShowDialog(this);
                // Recipes are written only when the template form raised SMPRT.IsUpdateTemplate.
                // The flag is cleared first so the next double-click starts clean.
                if (SMPRT.IsUpdateTemplate)
                {
                    SMPRT.IsUpdateTemplate = false;
                    RecipeFile.WriteVisionRecipeXML();
                    RecipeFile.WriteTemplateRecipeXML(VisionCommon.VisionCode.PreTape);
                    // The recipe is sent to the server only while SECS/GEM is on, and only after
                    // both local recipe files are written.
                    if (SMMain.r_IsSECSGEMON)
                    {
                        RecipeFile.WriteToServer();
                    }
                    this.UpdateInspectionTemplate();
                    this.RefreshTemplate();
                    // The side-wall component, when present, is given the new template number
                    // after the inspection template is refreshed.
                    if (this.m_sw_component != null)
                    {
                        this.m_sw_component.SetTemplateNo(SMPRT.TemplateNo);
                    }
                }
            }
        }

        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one side-wall setting is saved: the manual one wins when both exist. The
                // form's own settings are saved afterwards in either case.
                if (this.m_side_wall_setting != null)
                {
                    this.m_side_wall_setting.SaveSetting();
                }
                else if (this.m_side_wall_auto_setting != null)
                {
                    this.m_side_wall_auto_setting.SaveSetting();
                }
                this.SaveSetting();
                // The SVID file is written only for one specific customer code.
                if (SMMain.CustomerCode == "GARRITOR")
                {
                    RecipeFile.WriteSVIDXML();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
        }

        private void StopTSBtn_Click(object sender, EventArgs e)
        {
            // The stop flag is raised before the scan thread is aborted. The abort only happens
            // when that thread exists and is still running.
            findHandle = IntPtr.Zero;
            SMPRT.IsStopAutorun = true;
            if (this.StartScan != null)
            {
                if (this.StartScan.IsAlive)
                {
                    this.StartScan.Abort();
                }
            }
        }

        private void btnLoadCalibration_Click(object sender, EventArgs e)
        {
            if (this.OpenCalibrationDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen file is loaded first, and the label then shows the pixel size to four
                // decimals.
                this.m_VPPRT.Calibration.LoadCalibration(this.OpenCalibrationDialog.FileName);
                this.CalibrationLbl.Text = "Pixel Width  :  " + this.m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000") + " μm\n\rPixel Length :  " + this.m_VPPRT.Calibration.PixelHeight_um.ToString("0.0000") + " μm";
                MessageBox.Show(this.CalibrationLbl.Text);
                SMPRT.IsUpdateUI = true;
                try
                {
                    string str;
                    // Stores the path, width and height as one comma-separated string, for example
                    // "cal.xml,1.2345,1.2345", under the PRT/Calibration registry value.
                    str = this.OpenCalibrationDialog.FileName + "," + this.m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000") + "," + this.m_VPPRT.Calibration.PixelHeight_um.ToString("0.0000");
                    RegistryFile.WriteRegistryString("PRT", "Calibration", str);
                }
                catch (Exception exception)
                {
                    // A registry failure is only logged. The calibration already loaded above
                    // stays in effect.
                    VisionCommon.SMMain.SendDebugMsg("Exception : " + exception.ToString());
                }
            }
        }
    }
}
