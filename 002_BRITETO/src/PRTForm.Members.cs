// PRTForm members that the other parts use and that no part declared, written from their callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Euresys.Open_eVision_2_8;
using Common;
using VisionCommon;
using VisionCommon.BGA;
using VisionCommon.Learn;
using VisionCommon.SubROI;

namespace BRITETO
{
    public partial class PRTForm
    {
        /// <summary>
        /// Number of image-save counters, one per result folder (Pass … Bump, indices 0 to 14).
        /// </summary>
        private const int ImageSaveTotalIndex = 15;

        private int temp;
        private Image Temp;
        /// <summary>
        /// Inside PRTForm this field hides System.IO.Path, so the path helper class has to be
        /// written in full as System.IO.Path in this class.
        /// </summary>
        private string Path;
        private int ZoomState, FocusState, ZoomLocation, FocusLocation;
        private double m_dWidth, m_dHeight;
        public float HorAngle = 0;
        private PointF InitCrosshair;
        private Size m_TempPBSize;
        private List<RectangleF> m_chip_in_ROI, m_chip_out_ROI;
        private Thread StartScan, m_CheckSurfaceThread, m_CheckBumpThread, m_Check5SThread, DualMoveSWProcessThread;
        private PRTIO m_PRTIO;
        private CPK m_CpkDieWidth, m_CpkDieHeight, m_CpkAngle;
        private SubROIResult m_SubROIResult;
        private SubROISettingForm m_SubROISettingForm;
        private BGASettingForm m_BGASettingForm;
        private Learn5SForm m_Learn5SForm;
        private FSInfoForm m_4SidesInfoForm;
        private LearnEmptyMultiForm m_LearnEmptyMultiForm;
        private LearnEmptyBlobForm m_LearnEmptyBlobForm;
        private ModeSelectionForm m_ModeForm;
        private GeneralLoadingBar m_GeneralLoadingBar;
        private PRTTemplateForm m_TemplateForm;

        #region Modes
        /// <summary>
        /// Leaves camera, calibration, setting and setup mode: every mode button is free again
        /// and the Info page is shown.
        /// </summary>
        private void SetOfflineMode()
        {
            // The offline flag is set and the other four mode flags are cleared in one step, so
            // only the offline flag of the five is true afterwards; drawing of the zoom ROI is
            // switched off as well.
            SMPRT.IsOfflineMode = true;
            SMPRT.IsCameraMode = SMPRT.IsCalibrationMode = SMPRT.IsSettingMode = SMPRT.IsSetupMode = false;
            SMPRT.IsDrawZoomROI = false;
            // Every mode button becomes clickable and unchecked again, undoing what SetSettingMode
            // leaves, where only the Setting button stays enabled.
            CameraTSBtn.Enabled = CalibrationTSBtn.Enabled = SettingTSBtn.Enabled = SetupTSBtn.Enabled = true;
            CameraTSBtn.Checked = CalibrationTSBtn.Checked = SettingTSBtn.Checked = SetupTSBtn.Checked = false;
            // Process, PUH offset and the function drop-down are enabled here; SetSettingMode does
            // not change them.
            ProcessTSbtn.Enabled = PUHOffsetTSbtn.Enabled = FunctionTSDDB.Enabled = true;
            InfoTabControl.SelectedTab = InfoPage;
            // Raised last, after every flag and control above has its new value.
            SMPRT.IsUpdateUI = true;
        }

        /// <summary>
        /// Setting mode, the counterpart of SetCameraMode for the Setting page: only its button
        /// stays enabled, and the page shows the stored values.
        /// </summary>
        private void SetSettingMode()
        {
            // Same exclusivity as SetOfflineMode: the setting flag is set and the other four are
            // cleared together.
            SMPRT.IsSettingMode = true;
            SMPRT.IsCameraMode = SMPRT.IsCalibrationMode = SMPRT.IsOfflineMode = SMPRT.IsSetupMode = false;
            // Only the Setting button stays enabled and checked, so the way out is clicking it
            // again, which SettingTSBtn_Click turns into SetOfflineMode.
            SettingTSBtn.Enabled = SettingTSBtn.Checked = true;
            CameraTSBtn.Enabled = CameraTSBtn.Checked = CalibrationTSBtn.Enabled = CalibrationTSBtn.Checked = false;
            SetupTSBtn.Enabled = SetupTSBtn.Checked = false;
            InfoTabControl.SelectedTab = SettingPage;
            // Opens on the main setting sub-page every time, whichever sub-page was shown before.
            tcSetting.SelectedTab = tpSettingMain;
            // LoadEnvironment returns at once when the current template is null, so the controls
            // then keep whatever they showed before.
            LoadEnvironment();
            SMPRT.IsUpdateUI = true;
        }

        private void SettingTSBtn_Click(object sender, EventArgs e)
        {
            // Works as a toggle: the same button enters setting mode or, when already in it, goes
            // back to offline mode.
            if (!SMPRT.IsSettingMode) SetSettingMode();
            else SetOfflineMode();
        }

        private void CalibrationTSBtn_Click(object sender, EventArgs e)
        {
            // Entering calibration mode runs SetCalibrationMode and then ReadyForCalibration, in
            // that order; a click while already in calibration mode goes back to offline mode
            // instead.
            if (!SMPRT.IsCalibrationMode)
            {
                SetCalibrationMode();
                ReadyForCalibration();
            }
            else SetOfflineMode();
        }

        /// <summary>
        /// Puts the stored settings of SMPRT and the current template into the Setting page's
        /// controls, the reverse of SaveSetting, and lets the side-wall setting control load its
        /// own.
        /// </summary>
        private void LoadEnvironment()
        {
            // Per-template values come from t. The others are read from SMPRT fields that are not
            // indexed by TemplateNo. When there is no template, the method returns before any
            // control is touched.
            TemplateInfo t = SMPRT.Template[SMPRT.TemplateNo];
            if (t == null) return;
            SetOffsetXTxtBox.Text = SMPRT.m_fOffsetX.ToString();
            SetOffsetYTxtBox.Text = SMPRT.m_fOffsetY.ToString();
            // Scores are held as fractions and shown as whole percentages: 0.856 × 100 = 85.6,
            // which rounds to 86. Math.Round's default rounds exact halves to even, so 84.5 shows
            // as 84.
            SetEmptyTxtBox.Text = Math.Round(SMPRT.m_fEmptyScore * 100).ToString();
            SetAngleTxtBox.Text = SMPRT.m_fPassAngle.ToString();
            SetAngleShiftTxtBox.Text = SMPRT.m_fPassAngleShift.ToString();
            SetScoreTxtBox.Text = Math.Round(SMPRT.m_fPassScore * 100).ToString();
            SetCrackTxtBox.Text = t.CrackValue.ToString();
            SetContamAreaTxtBox.Text = t.ContamValue.ToString();
            SetContamWidthTxtBox.Text = t.ContamWidthValue.ToString();
            SetContamLengthTxtBox.Text = t.ContamLengthValue.ToString();
            SetContamArea2ndTxtBox.Text = t.Contam2ndValue.ToString();
            SetContamWidth2ndTxtBox.Text = t.ContamWidth2ndValue.ToString();
            SetContamLength2ndTxtBox.Text = t.ContamLength2ndValue.ToString();
            SetMaxDieSizeTxtBox.Text = SMPRT.m_fMaxDieSizeTolerance.ToString();
            SetMinDieSizeTxtBox.Text = SMPRT.m_fMinDieSizeTolerance.ToString();
            ChipThresholdTxtBox.Text = t.ChipInThreshold.ToString();
            txbCornerChipThreshold.Text = t.CornerChipThreshold.ToString();
            WhiteChipThresholdTxtBox.Text = t.WhiteChipInThreshold.ToString();
            SWChipTopThresholdTxtBox.Text = t.SWTopChipThreshold.ToString();
            SWChipLeftThresholdTxtBox.Text = t.SWLeftChipThreshold.ToString();
            SWChipRightThresholdTxtBox.Text = t.SWRightChipThreshold.ToString();
            SWChipBottomThresholdTxtBox.Text = t.SWBottomChipThreshold.ToString();
            ChipOutThresholdTxtBox.Text = t.ChipOutThreshold.ToString();
            CrackThresholdTxtBox.Text = t.CrackThreshold.ToString();
            // This compensation box and the ones below are filled from SMPRT, not from the
            // template, unlike the thresholds around them.
            CrackCompensationTxtBox.Text = SMPRT.CrackROICompensation.ToString();
            IntenDiffTxtBox.Text = t.IntensityDifference.ToString();
            IntenDiff2ndTxtBox.Text = t.IntensityDifference2nd.ToString();
            PixelSensTxtBox.Text = t.PixelSensitivity.ToString();
            txbMinChipArea.Text = t.MinChipAreaValue.ToString();
            txbMinChipWidth.Text = t.MinChipWidthValue.ToString();
            txbMinChipLength.Text = t.MinChipLengthValue.ToString();
            txbMinChipAccum.Text = t.MinChipAccumValue.ToString();
            txbMinChipAccumDepth.Text = t.MinChipAccumDepthValue.ToString();
            txbMinChipAccumComp.Text = t.MinChipAccumCompValue.ToString();
            ChipOutCompensationTxtBox.Text = SMPRT.YellowChipCompensation.ToString();
            txbChipInCompensationLeft.Text = SMPRT.fChipInROICompensationLeft.ToString();
            txbChipInCompensationRight.Text = SMPRT.fChipInROICompensationRight.ToString();
            txbChipInCompensationTop.Text = SMPRT.fChipInROICompensationTop.ToString();
            txbChipInCompensationBtm.Text = SMPRT.fChipInROICompensationBtm.ToString();
            ContamCompensationTxtBox.Text = SMPRT.ContamCompensation.ToString();
            SetFlip90OffsetXTxtBox.Text = SMPRT.nConstantOffsetX.ToString();
            SetFlip90OffsetYTxtBox.Text = SMPRT.nConstantOffsetY.ToString();
            txbMaxEdgeDepth.Text = SMPRT.fSettingMaxEdgeDepth.ToString();
            InnerLengthCompensation.Text = SMPRT.m_inner_length_compensation.ToString();

            // Each check box mirrors one SMPRT enable flag; note that the chip-depth check box
            // shows IsCheckChipWidth.
            OffsetChkBox.Checked = SMPRT.IsCheckOffset;
            InnerLengthChkBox.Checked = SMPRT.IsCheckChipInnerLength;
            EnableBackSideChkBx.Checked = SMPRT.IsEnableSideWallBackSide;
            AngleChkBox.Checked = SMPRT.IsCheckAngle;
            ScoreChkBox.Checked = SMPRT.IsCheckScore;
            chbSubROI.Checked = SMPRT.IsCheckSubROI;
            RedZoneChipChkBox.Checked = SMPRT.IsCheckRedZoneChip;
            IsCheckChipLengthChkBox.Checked = SMPRT.IsCheckChipLength;
            IsCheckChipAreaChkBox.Checked = SMPRT.IsCheckChipArea;
            IsCheckChipAccumChkBox.Checked = SMPRT.IsCheckChipAccum;
            IsCheckChipDepthChkBox.Checked = SMPRT.IsCheckChipWidth;
            YellowZoneChipChkBox.Checked = SMPRT.IsCheckYellowZoneChip;
            chbBump.Checked = SMPRT.IsCheckBump;
            CrackChkBox.Checked = SMPRT.IsCheckCrack;
            SideWallCrackChkBox.Checked = SMPRT.IsCheckSideWallCrack;
            ContamChkBox.Checked = SMPRT.IsCheckContam;
            ContamAreaChkBox.Checked = SMPRT.IsCheckContamArea;
            ContamWidthChkBox.Checked = SMPRT.IsCheckContamWidth;
            ContamLengthChkBox.Checked = SMPRT.IsCheckContamLength;
            Contam2ndChkBox.Checked = SMPRT.IsCheckContam2nd;
            ContamArea2ndChkBox.Checked = SMPRT.IsCheckContamArea2nd;
            ContamWidth2ndChkBox.Checked = SMPRT.IsCheckContamWidth2nd;
            ContamLength2ndChkBox.Checked = SMPRT.IsCheckContamLength2nd;
            DieSizeChkBox.Checked = SMPRT.IsCheckDieSize;

            // IsBlackWhiteChip wins over IsBlackChip and gives index 2 even when both are true;
            // otherwise black is 0 and white is 1. The two combos below use 0 for black and 1 for
            // the rest.
            ChipColorComboBox.SelectedIndex = t.IsBlackWhiteChip ? 2 : (t.IsBlackChip ? 0 : 1);
            ChipOutCombo.SelectedIndex = t.IsBlackChipOut ? 0 : 1;
            SWChipColorCB.SelectedIndex = t.IsBlackSWChip ? 0 : 1;
            // The caption shows how the chip checks combine: AND when bIsChipAnd is set, else OR.
            BtnChipOrAnd.Text = SMPRT.bIsChipAnd ? "AND" : "OR";

            // Only the side-wall control that matches SMMain.IsInspectChipWithAutoThreshold
            // reloads. If that control is null nothing happens, and the other control is not used.
            if (!SMMain.IsInspectChipWithAutoThreshold) { if (m_side_wall_setting != null) m_side_wall_setting.LoadSetting(); }
            else if (m_side_wall_auto_setting != null) m_side_wall_auto_setting.LoadSetting();
        }

        /// <summary>
        /// Shows the Info tab's score and angle of the current die, and the angle limit in force.
        /// </summary>
        private void UpdateParameter()
        {
            // Nothing is written while m_VPPRT is null, so the labels keep their previous text.
            if (m_VPPRT == null) return;
            // The % custom format multiplies by 100, so a Score of 0.9234 shows as "92.34 %". The
            // degree sign is a literal, and the angle is not scaled.
            OffsetScoreLbl.Text = m_VPPRT.FSDieInfo[0].Score.ToString("0.00 %");
            OffsetAngleLbl.Text = m_VPPRT.FSDieInfo[0].Angle.ToString("0.00 °");
            // Shown as a symmetric limit: an m_fPassAngle of 1.5 gives "± 1.50 °".
            lblLimAngleResult.Text = "± " + SMPRT.m_fPassAngle.ToString("0.00 °");
        }
        #endregion

        #region ROIs
        /// <summary>
        /// Attaches the ROIs that work on the main image (the five search ROIs, focus, zoom and
        /// crosshair) to bwMain.
        /// </summary>
        private void AttachROI()
        {
            // Each ROI is attached to the image object that bwMain refers to at this moment. If
            // bwMain later gets a new image object, the ROIs keep the old parent until this runs
            // again.
            foreach (EROIBW8 roi in m_VPPRT.FSSearchROI) roi.Attach(m_VPPRT.bwMain);
            m_VPPRT.FocusROI.Attach(m_VPPRT.bwMain);
            m_VPPRT.ZoomROI.Attach(m_VPPRT.bwMain);
            m_VPPRT.CrosshairROI.Attach(m_VPPRT.bwMain);
        }

        /// <summary>
        /// Keeps the crosshair ROI (19 px around the crosshair) on the moved crosshair and stores
        /// the crosshair in the registry, as the resolution change does.
        /// </summary>
        private void SaveROI()
        {
            // The origin is the ceiling of the crosshair minus 9, with a 19 px side. A crosshair
            // at (100.0, 50.0) gives origin (91, 41), covering 91–109 and 41–59. A fractional X of
            // 100.4 gives ceil(91.4) = 92.
            m_VPPRT.CrosshairROI.SetPlacement((int)Math.Ceiling(m_VPPRT.CrosshairPoint.X - 9f), (int)Math.Ceiling(m_VPPRT.CrosshairPoint.Y - 9f), 19, 19);
            // Convert.ToInt32 rounds to the nearest value with halves to even, unlike the ceiling
            // above: 100.5 is stored as 100 and 101.5 as 102.
            RegistryFile.WriteRegistryInt("PRT", "CrosshairX", Convert.ToInt32(m_VPPRT.CrosshairPoint.X));
            RegistryFile.WriteRegistryInt("PRT", "CrosshairY", Convert.ToInt32(m_VPPRT.CrosshairPoint.Y));
        }
        #endregion

        #region Live and grab
        /// <summary>
        /// Toggles live view, the counterpart of ToggleGrablinkLive: the update timer grabs one
        /// frame per tick through Live while it is on.
        /// </summary>
        public void ToggleLive()
        {
            // Starting live disables the grab button and clears grab-link live, so the two live
            // modes are not on together. It leaves the 5S flags as they are, and Live reads them
            // to choose the view.
            if (!m_IsLive)
            {
                m_IsLive = true;
                m_IsEnableGrabBtn = false;
                m_IsGrabLinkLive = false;
            }
            else
            {
                // Stopping also clears all three 5S live flags, so the next start uses the normal
                // view unless a flag is set again. It then asks for a UI refresh.
                m_IsLive = false;
                m_IsEnableGrabBtn = true;
                m_IsGrabLinkLive = false;
                m_IsLive5S = false;
                m_IsLive5SBL = false;
                m_IsLive5STR = false;
                SMPRT.IsUpdateUI = true;
            }
        }

        /// <summary>
        /// One live frame: the 5S view live was started for, else the normal view (with the
        /// camera page's unsaved values while it is open, as Grab does).
        /// </summary>
        private void Live()
        {
            // Top-right wins over bottom-left when both flags are set. The bool results of the
            // grab helpers are ignored, so a failed frame leaves the previous image in place.
            if (m_IsLive5STR) GrabTopRightSurface();
            else if (m_IsLive5SBL) GrabBottomLeftSurface();
            else if (SMPRT.IsCameraMode) GrabCurrentNormal();
            else GrabNormal();
        }

        private void StopLiveThread()
        {
            // Stops whichever live mode is on, and does nothing when neither is on.
            if (m_IsLive) ToggleLive();
            if (m_IsGrabLinkLive) ToggleGrablinkLive();
        }

        /// <summary>
        /// Puts the stored lights, gain and shutter back after a grab with other settings.
        /// </summary>
        private void ResetDefaultGrabSetting()
        {
            // The lights are restored before the camera check, so they come back even without a
            // camera; gain and shutter need m_camera.
            LightSourceControl();
            if (m_camera == null) return;
            m_camera.SetGain((uint)SMPRT.CameraGain);
            m_camera.SetExposureTime((float)SMPRT.CameraShutter);
        }

        private bool GrabTopRightSurface()
        {
            // The array order follows Grab5SSurface's indices 0 to 9: SP, RL, BL1 to BL4, then
            // ring top, right, bottom and left. There is no LL entry.
            EImageBW8 image = Grab5SSurface(new int[] { SMPRT.PRTSPIntensityTR, SMPRT.PRTRLIntensityTR, SMPRT.PRTBL1IntensityTR, SMPRT.PRTBL2IntensityTR, SMPRT.PRTBL3IntensityTR, SMPRT.PRTBL4IntensityTR,
                SMPRT.PRTABLTopIntensityTR, SMPRT.PRTABLRightIntensityTR, SMPRT.PRTABLBottomIntensityTR, SMPRT.PRTABLLeftIntensityTR }, SMPRT.CameraGainTR, SMPRT.CameraShutterTR);
            // On failure the previous top-right image stays as it was.
            if (image == null) return false;
            // The old image is disposed before the field takes the new one, which releases its
            // eVision buffer; the field then owns the copy that Grab5SSurface made.
            if (m_VPPRT.bwMain5STR != null) m_VPPRT.bwMain5STR.Dispose();
            m_VPPRT.bwMain5STR = image;
            return true;
        }

        private bool GrabBottomLeftSurface()
        {
            // Same sequence as GrabTopRightSurface, with the BL values, and bwMain5SBL as the
            // owner of the result.
            EImageBW8 image = Grab5SSurface(new int[] { SMPRT.PRTSPIntensityBL, SMPRT.PRTRLIntensityBL, SMPRT.PRTBL1IntensityBL, SMPRT.PRTBL2IntensityBL, SMPRT.PRTBL3IntensityBL, SMPRT.PRTBL4IntensityBL,
                SMPRT.PRTABLTopIntensityBL, SMPRT.PRTABLRightIntensityBL, SMPRT.PRTABLBottomIntensityBL, SMPRT.PRTABLLeftIntensityBL }, SMPRT.CameraGainBL, SMPRT.CameraShutterBL);
            if (image == null) return false;
            if (m_VPPRT.bwMain5SBL != null) m_VPPRT.bwMain5SBL.Dispose();
            m_VPPRT.bwMain5SBL = image;
            return true;
        }

        /// <summary>
        /// GrabBumpSurface's sequence for a 5S view: the view's ten light intensities (in
        /// GrabNormal's order), gain and shutter, then one frame copied out of the camera buffer.
        /// Null without a camera, a light or a frame.
        /// </summary>
        private EImageBW8 Grab5SSurface(int[] intensity, int gain, int shutter)
        {
            if (m_camera == null) return null;
            IntPtr grabbedImage = IntPtr.Zero;
            try
            {
                // Each light is set only when its SMMain switch is on; lights that are off keep
                // their present intensity. Convert.ToByte throws OverflowException outside 0–255.
                // That lands in the catch below and returns null before gain or shutter change,
                // although lights set before the bad value stay set.
                if (SMMain.IsPRT1SPON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_1, Convert.ToByte(intensity[0]));
                if (SMMain.IsPRT1RLON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_INNER_2, Convert.ToByte(intensity[1]));
                if (SMMain.IsPRT1BL1ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_1, Convert.ToByte(intensity[2]));
                if (SMMain.IsPRT1BL2ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_2, Convert.ToByte(intensity[3]));
                if (SMMain.IsPRT1BL3ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_3, Convert.ToByte(intensity[4]));
                if (SMMain.IsPRT1BL4ON) LEDI_Control.SetIntensity(LightSourceCode.SURFACE_OUTER_4, Convert.ToByte(intensity[5]));
                if (SMMain.IsPRTABLTopON) LEDI_Control.SetIntensity(LightSourceCode.RING_TOP, Convert.ToByte(intensity[6]));
                if (SMMain.IsPRTABLRightON) LEDI_Control.SetIntensity(LightSourceCode.RING_RIGHT, Convert.ToByte(intensity[7]));
                if (SMMain.IsPRTABLBottomON) LEDI_Control.SetIntensity(LightSourceCode.RING_BOTTOM, Convert.ToByte(intensity[8]));
                if (SMMain.IsPRTABLLeftON) LEDI_Control.SetIntensity(LightSourceCode.RING_LEFT, Convert.ToByte(intensity[9]));
            }
            catch (Exception err)
            {
                SMMain.SendStatusMsg("B&SW: unable to set the light source.");
                SMMain.SendDebugMsg(err.ToString());
                return null;
            }
            // Gain and shutter stay at these values after return; ResetDefaultGrabSetting puts the
            // stored ones back.
            m_camera.SetGain((uint)gain);
            m_camera.SetExposureTime((float)shutter);
            Thread.Sleep(5);
            // A failed grab returns null with lights, gain and shutter already changed.
            if (!m_camera.GrabImage(ref grabbedImage)) return null;

            uint x, y, w, h;
            x = y = w = h = 0;
            // The image size comes from the camera's current AOI, not from m_AOI_width and
            // m_AOI_height.
            m_camera.GetAOI(ref x, ref y, ref w, ref h);
            EImageBW8 image = new EImageBW8((int)w, (int)h), copy = new EImageBW8((int)w, (int)h);
            // SetImagePtr makes image view the camera's buffer instead of holding its own pixels.
            // Copying into copy gives the caller pixels that the next grab cannot overwrite, and
            // only copy leaves this method.
            image.SetImagePtr((int)w, (int)h, grabbedImage);
            EasyImage.Copy(image, copy);
            image.Dispose();
            return copy;
        }
        #endregion

        /// <summary>
        /// Files the unit's images in the folder of its result, named SMPRT.ProductionImageFileName
        /// (a passed unit as .jpg unless IsSavePassBMP, as BypassResult does), the bump image of a
        /// double snap in the matching 2nd folder, and counts the image for the registry.
        /// </summary>
        private void SaveProductionImage()
        {
            // Any exception is logged and not rethrown, so the caller never sees one; the images
            // and counters written before the failure stay as they are.
            try
            {
                int index;
                // Result to slot: CRACK gives 7, so the image goes to Crack1stFolder and counter 7
                // is raised. Results not listed give -1.
                switch (SMPRT.CurrentDieResult)
                {
                    case VisionCategory.PASS: index = 0; break;
                    case VisionCategory.EMPTY: index = 1; break;
                    case VisionCategory.FAIL: index = 2; break;
                    case VisionCategory.ANGLE: index = 3; break;
                    case VisionCategory.CHIPIN: index = 5; break;
                    case VisionCategory.CONTAM: index = 6; break;
                    case VisionCategory.CRACK: index = 7; break;
                    case VisionCategory.DoubleUnit: index = 8; break;
                    case VisionCategory.EDGEFAIL: index = 9; break;
                    case VisionCategory.DIESIZE: index = 10; break;
                    case VisionCategory.SUBROI: index = 11; break;
                    case VisionCategory.OFFSET: index = 12; break;
                    case VisionCategory.CHIPOUT: index = 13; break;
                    case VisionCategory.BUMP: index = 14; break;
                    default: index = -1; break;
                }
                // Both arrays follow the same index as the switch above, so a new category needs
                // an entry at the same position in each array.
                string[] first = { SMPath.PRT.Image.Pass1stFolder(), SMPath.PRT.Image.Empty1stFolder(), SMPath.PRT.Image.Score1stFolder(), SMPath.PRT.Image.Angle1stFolder(),
                    SMPath.PRT.Image.BlueZoneChip1stFolder(), SMPath.PRT.Image.RedZoneChip1stFolder(), SMPath.PRT.Image.Contam1stFolder(), SMPath.PRT.Image.Crack1stFolder(),
                    SMPath.PRT.Image.DoubleUnit1stFolder(), SMPath.PRT.Image.EdgeFail1stFolder(), SMPath.PRT.Image.DieSize1stFolder(), SMPath.PRT.Image.SubROI1stFolder(),
                    SMPath.PRT.Image.Offset1stFolder(), SMPath.PRT.Image.YellowZoneChip1stFolder(), SMPath.PRT.Image.Bump1stFolder() };
                string[] second = { SMPath.PRT.Image.Pass2ndFolder(), SMPath.PRT.Image.Empty2ndFolder(), SMPath.PRT.Image.Score2ndFolder(), SMPath.PRT.Image.Angle2ndFolder(),
                    SMPath.PRT.Image.BlueZoneChip2ndFolder(), SMPath.PRT.Image.RedZoneChip2ndFolder(), SMPath.PRT.Image.Contam2ndFolder(), SMPath.PRT.Image.Crack2ndFolder(),
                    SMPath.PRT.Image.DoubleUnit2ndFolder(), SMPath.PRT.Image.EdgeFail2ndFolder(), SMPath.PRT.Image.DieSize2ndFolder(), SMPath.PRT.Image.SubROI2ndFolder(),
                    SMPath.PRT.Image.Offset2ndFolder(), SMPath.PRT.Image.YellowZoneChip2ndFolder(), SMPath.PRT.Image.Bump2ndFolder() };
                // Index -1 falls back to the Fail folders and skips the counter.
                string folder = index < 0 ? SMPath.PRT.Image.Fail1stFolder() : first[index];
                string folder2nd = index < 0 ? SMPath.PRT.Image.Fail2ndFolder() : second[index];
                // Only PASS can be saved as JPEG, and only while IsSavePassBMP is off; the bump
                // image below uses the same extension as the main one.
                string ext = (index == 0 && !SMMain.IsSavePassBMP) ? ".jpg" : ".bmp";

                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                // The path is joined without a separator, so the folder strings must end with one.
                m_VPPRT.bwMain.Save(folder + SMPRT.ProductionImageFileName + ext);
                if (SMPRT.IsDoubleSnap)
                {
                    if (!Directory.Exists(folder2nd)) Directory.CreateDirectory(folder2nd);
                    // The second image has the same file name with a _Bump suffix.
                    m_VPPRT.bwMain2nd.Save(folder2nd + SMPRT.ProductionImageFileName + "_Bump" + ext);
                }
                // IsUpdateImageCounterRegistry only flags that a counter changed; nothing in this
                // method writes the registry.
                if (index >= 0)
                {
                    m_ImageSaveCounters[index]++;
                    IsUpdateImageCounterRegistry = true;
                }
            }
            catch (Exception ex)
            {
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                ExceptionLog.Append("PRTForm", ex.ToString());
            }
        }
    }
}
