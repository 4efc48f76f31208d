/*
 * Loads and edits the camera and lighting settings for the trigger mode chosen in CmbTrigger, and
 * runs the background inspection workers for production. Each of the six trigger indices has its
 * own set of SMPRT gain, shutter and light intensity values, and these are copied into paired text
 * boxes and track bars. Text and track-bar handlers write edits back into per-mode fields chosen
 * by SMPRT.nCurTrg and send the intensity to the light controller. The side-wall, bump and surface
 * workers each poll a start flag about once a millisecond, clear it, run one inspection, and set a
 * completion flag until SMMain.ExitThread stops them. The display radio buttons set
 * image-selection flags and then raise SMPRT.IsUpdateUI.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VisionCommon;
using Euresys.Open_eVision_2_8;
using System.Threading;

namespace BRITETO
{
    public partial class PRTForm : System.Windows.Forms.Form, VisionCommon.Interface.IVisionModule
    {
        /// <summary>
        /// Copies the stored values of the selected trigger mode into the gain, shutter, spot,
        /// ring, bar and angle-bar controls. Indices 0 to 5 each read their own SMPRT field suffix:
        /// none, 2nd, 5S, Collet, TR and BL. Setting a TrackBar.Value outside its Minimum..Maximum
        /// throws, so the stored values must stay inside each track bar's range.
        /// </summary>
        private void CmbTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without dual move, indices 4 and 5 are refused. With dual move, index 2 is refused.
            // A refused choice returns before nCurTrg changes, so the combo box shows the new
            // index while the previous mode's values stay loaded and stay the target of edits.
            if (!SMPRT.Is5SDualMove)
            {
                if (CmbTrigger.SelectedIndex == 4 || CmbTrigger.SelectedIndex == 5)
                {
                    MessageBox.Show("This selection is only applicable for Motorized 5S. To turn on Motorized 5S option, please ensure hardware is ready and go to Configuration Form to turn it on.", "Wrong Selection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            { 
                if(CmbTrigger.SelectedIndex == 2)
                {
                    MessageBox.Show("This selection is only applicable for Non Motorized 5S. To turn off Motorized 5S option, please go to Configuration form to turn it off.", "Wrong Selection", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // nCurTrg is set before any control is loaded, so the TextChanged handlers raised by
            // the assignments below store into the newly chosen mode's fields. For example,
            // choosing index 1 when PRTBL1Intensity2nd is 120 sets txbPRTBL1 to "120".
            // txbPRTBL1_TextChanged then saves 120 to m_PRTBL1Intensity2nd and sends 120 to the
            // bar light.
            SMPRT.nCurTrg = CmbTrigger.SelectedIndex;

            // Only this mode clamps its gain before loading. The other modes push their stored
            // gain straight into GainTrackBar.
            if (SMPRT.nCurTrg == 0)
            {
                // A stored gain of zero or less is raised to 1 before anything is shown.
                if (SMPRT.CameraGain <= 0)
                    SMPRT.CameraGain = 1;

                GainTxtBox.Text = SMPRT.CameraGain.ToString();
                GainTrackBar.Value = SMPRT.CameraGain;

                ShutterTxtBox.Text = SMPRT.CameraShutter.ToString();
                ShutterTrackBar.Value = SMPRT.CameraShutter;

                txbPRTSP.Text = SMPRT.PRTSPIntensity.ToString();
                trbPRTSP.Value = SMPRT.PRTSPIntensity;

                txbPRTRL.Text = SMPRT.PRTRLIntensity.ToString();
                trbPRTRL.Value = SMPRT.PRTRLIntensity;

                trbPRTBL1.Value = SMPRT.PRTBL1Intensity;
                txbPRTBL1.Text = SMPRT.PRTBL1Intensity.ToString();

                trbPRTBL2.Value = SMPRT.PRTBL2Intensity;
                txbPRTBL2.Text = SMPRT.PRTBL2Intensity.ToString();

                trbPRTBL3.Value = SMPRT.PRTBL3Intensity;
                txbPRTBL3.Text = SMPRT.PRTBL3Intensity.ToString();

                trbPRTBL4.Value = SMPRT.PRTBL4Intensity;
                txbPRTBL4.Text = SMPRT.PRTBL4Intensity.ToString();

                AngleBarLightBtn.Visible = true;

                trbPRTABLTop.Value = SMPRT.PRTABLTopIntensity;
                txbPRTABLTop.Text = SMPRT.PRTABLTopIntensity.ToString();

                trbPRTABLRight.Value = SMPRT.PRTABLRightIntensity;
                txbPRTABLRight.Text = SMPRT.PRTABLRightIntensity.ToString();

                trbPRTABLBottom.Value = SMPRT.PRTABLBottomIntensity;
                txbPRTABLBottom.Text = SMPRT.PRTABLBottomIntensity.ToString();

                trbPRTABLLeft.Value = SMPRT.PRTABLLeftIntensity;
                txbPRTABLLeft.Text = SMPRT.PRTABLLeftIntensity.ToString();
            }

            else if (SMPRT.nCurTrg == 1)
            {
                // Same control order as mode 0, reading the 2nd-suffixed SMPRT fields.
                GainTxtBox.Text = SMPRT.CameraGain2nd.ToString();
                GainTrackBar.Value = SMPRT.CameraGain2nd;

                ShutterTxtBox.Text = SMPRT.CameraShutter2nd.ToString();
                ShutterTrackBar.Value = SMPRT.CameraShutter2nd;

                txbPRTSP.Text = SMPRT.PRTSPIntensity2nd.ToString();
                trbPRTSP.Value = SMPRT.PRTSPIntensity2nd;

                txbPRTRL.Text = SMPRT.PRTRLIntensity2nd.ToString();
                trbPRTRL.Value = SMPRT.PRTRLIntensity2nd;

                trbPRTBL1.Value = SMPRT.PRTBL1Intensity2nd;
                txbPRTBL1.Text = SMPRT.PRTBL1Intensity2nd.ToString();

                trbPRTBL2.Value = SMPRT.PRTBL2Intensity2nd;
                txbPRTBL2.Text = SMPRT.PRTBL2Intensity2nd.ToString();

                trbPRTBL3.Value = SMPRT.PRTBL3Intensity2nd;
                txbPRTBL3.Text = SMPRT.PRTBL3Intensity2nd.ToString();

                trbPRTBL4.Value = SMPRT.PRTBL4Intensity2nd;
                txbPRTBL4.Text = SMPRT.PRTBL4Intensity2nd.ToString();
                AngleBarLightBtn.Visible = true;

                trbPRTABLTop.Value = SMPRT.PRTABLTopIntensity2nd;
                txbPRTABLTop.Text = SMPRT.PRTABLTopIntensity2nd.ToString();

                trbPRTABLRight.Value = SMPRT.PRTABLRightIntensity2nd;
                txbPRTABLRight.Text = SMPRT.PRTABLRightIntensity2nd.ToString();

                trbPRTABLBottom.Value = SMPRT.PRTABLBottomIntensity2nd;
                txbPRTABLBottom.Text = SMPRT.PRTABLBottomIntensity2nd.ToString();

                trbPRTABLLeft.Value = SMPRT.PRTABLLeftIntensity2nd;
                txbPRTABLLeft.Text = SMPRT.PRTABLLeftIntensity2nd.ToString();
             }
            else if (SMPRT.nCurTrg == 2)
            {
                // Reached only when dual move is off, because the check at the top refuses index 2
                // otherwise.
                GainTxtBox.Text = SMPRT.CameraGain5S.ToString();
                GainTrackBar.Value = SMPRT.CameraGain5S;

                ShutterTxtBox.Text = SMPRT.CameraShutter5S.ToString();
                ShutterTrackBar.Value = SMPRT.CameraShutter5S;

                txbPRTSP.Text = SMPRT.PRTSPIntensity5S.ToString();
                trbPRTSP.Value = SMPRT.PRTSPIntensity5S;

                txbPRTRL.Text = SMPRT.PRTRLIntensity5S.ToString();
                trbPRTRL.Value = SMPRT.PRTRLIntensity5S;

                trbPRTBL1.Value = SMPRT.PRTBL1Intensity5S;
                txbPRTBL1.Text = SMPRT.PRTBL1Intensity5S.ToString();

                trbPRTBL2.Value = SMPRT.PRTBL2Intensity5S;
                txbPRTBL2.Text = SMPRT.PRTBL2Intensity5S.ToString();

                trbPRTBL3.Value = SMPRT.PRTBL3Intensity5S;
                txbPRTBL3.Text = SMPRT.PRTBL3Intensity5S.ToString();

                trbPRTBL4.Value = SMPRT.PRTBL4Intensity5S;
                txbPRTBL4.Text = SMPRT.PRTBL4Intensity5S.ToString();

                AngleBarLightBtn.Visible = false;
                AngleBarLightBtn.Visible = true;

                trbPRTABLTop.Value = SMPRT.PRTABLTopIntensity5S;
                txbPRTABLTop.Text = SMPRT.PRTABLTopIntensity5S.ToString();

                trbPRTABLRight.Value = SMPRT.PRTABLRightIntensity5S;
                txbPRTABLRight.Text = SMPRT.PRTABLRightIntensity5S.ToString();

                trbPRTABLBottom.Value = SMPRT.PRTABLBottomIntensity5S;
                txbPRTABLBottom.Text = SMPRT.PRTABLBottomIntensity5S.ToString();

                trbPRTABLLeft.Value = SMPRT.PRTABLLeftIntensity5S;
                txbPRTABLLeft.Text = SMPRT.PRTABLLeftIntensity5S.ToString();
            }
            else if (SMPRT.nCurTrg == 3)
            {
                // Reads the Collet-suffixed fields, and is allowed in both dual-move states.
                GainTxtBox.Text = SMPRT.CameraGainCollet.ToString();
                GainTrackBar.Value = SMPRT.CameraGainCollet;

                ShutterTxtBox.Text = SMPRT.CameraShutterCollet.ToString();
                ShutterTrackBar.Value = SMPRT.CameraShutterCollet;

                txbPRTSP.Text = SMPRT.PRTSPIntensityCollet.ToString();
                trbPRTSP.Value = SMPRT.PRTSPIntensityCollet;

                txbPRTRL.Text = SMPRT.PRTRLIntensityCollet.ToString();
                trbPRTRL.Value = SMPRT.PRTRLIntensityCollet;

                trbPRTBL1.Value = SMPRT.PRTBL1IntensityCollet;
                txbPRTBL1.Text = SMPRT.PRTBL1IntensityCollet.ToString();

                trbPRTBL2.Value = SMPRT.PRTBL2IntensityCollet;
                txbPRTBL2.Text = SMPRT.PRTBL2IntensityCollet.ToString();

                trbPRTBL3.Value = SMPRT.PRTBL3IntensityCollet;
                txbPRTBL3.Text = SMPRT.PRTBL3IntensityCollet.ToString();

                trbPRTBL4.Value = SMPRT.PRTBL4IntensityCollet;
                txbPRTBL4.Text = SMPRT.PRTBL4IntensityCollet.ToString();
                AngleBarLightBtn.Visible = true;

                trbPRTABLTop.Value = SMPRT.PRTABLTopIntensityCollet;
                txbPRTABLTop.Text = SMPRT.PRTABLTopIntensityCollet.ToString();

                trbPRTABLRight.Value = SMPRT.PRTABLRightIntensityCollet;
                txbPRTABLRight.Text = SMPRT.PRTABLRightIntensityCollet.ToString();

                trbPRTABLBottom.Value = SMPRT.PRTABLBottomIntensityCollet;
                txbPRTABLBottom.Text = SMPRT.PRTABLBottomIntensityCollet.ToString();

                trbPRTABLLeft.Value = SMPRT.PRTABLLeftIntensityCollet;
                txbPRTABLLeft.Text = SMPRT.PRTABLLeftIntensityCollet.ToString();
            }
            else if (SMPRT.nCurTrg == 4)
            {
                // Reachable only with dual move on, because the check at the top refuses index 4
                // otherwise.
                GainTxtBox.Text = SMPRT.CameraGainTR.ToString();
                GainTrackBar.Value = SMPRT.CameraGainTR;

                ShutterTxtBox.Text = SMPRT.CameraShutterTR.ToString();
                ShutterTrackBar.Value = SMPRT.CameraShutterTR;

                txbPRTSP.Text = SMPRT.PRTSPIntensityTR.ToString();
                trbPRTSP.Value = SMPRT.PRTSPIntensityTR;

                txbPRTRL.Text = SMPRT.PRTRLIntensityTR.ToString();
                trbPRTRL.Value = SMPRT.PRTRLIntensityTR;

                trbPRTBL1.Value = SMPRT.PRTBL1IntensityTR;
                txbPRTBL1.Text = SMPRT.PRTBL1IntensityTR.ToString();

                trbPRTBL2.Value = SMPRT.PRTBL2IntensityTR;
                txbPRTBL2.Text = SMPRT.PRTBL2IntensityTR.ToString();

                trbPRTBL3.Value = SMPRT.PRTBL3IntensityTR;
                txbPRTBL3.Text = SMPRT.PRTBL3IntensityTR.ToString();

                trbPRTBL4.Value = SMPRT.PRTBL4IntensityTR;
                txbPRTBL4.Text = SMPRT.PRTBL4IntensityTR.ToString();
                AngleBarLightBtn.Visible = true;

                trbPRTABLTop.Value = SMPRT.PRTABLTopIntensityTR;
                txbPRTABLTop.Text = SMPRT.PRTABLTopIntensityTR.ToString();

                trbPRTABLRight.Value = SMPRT.PRTABLRightIntensityTR;
                txbPRTABLRight.Text = SMPRT.PRTABLRightIntensityTR.ToString();

                trbPRTABLBottom.Value = SMPRT.PRTABLBottomIntensityTR;
                txbPRTABLBottom.Text = SMPRT.PRTABLBottomIntensityTR.ToString();

                trbPRTABLLeft.Value = SMPRT.PRTABLLeftIntensityTR;
                txbPRTABLLeft.Text = SMPRT.PRTABLLeftIntensityTR.ToString();
            }
            else if (SMPRT.nCurTrg == 5)
            {
                // Reachable only with dual move on, like index 4. Any index above 5 matches no
                // branch and loads nothing.
                GainTxtBox.Text = SMPRT.CameraGainBL.ToString();
                GainTrackBar.Value = SMPRT.CameraGainBL;

                ShutterTxtBox.Text = SMPRT.CameraShutterBL.ToString();
                ShutterTrackBar.Value = SMPRT.CameraShutterBL;

                txbPRTSP.Text = SMPRT.PRTSPIntensityBL.ToString();
                trbPRTSP.Value = SMPRT.PRTSPIntensityBL;

                txbPRTRL.Text = SMPRT.PRTRLIntensityBL.ToString();
                trbPRTRL.Value = SMPRT.PRTRLIntensityBL;

                trbPRTBL1.Value = SMPRT.PRTBL1IntensityBL;
                txbPRTBL1.Text = SMPRT.PRTBL1IntensityBL.ToString();

                trbPRTBL2.Value = SMPRT.PRTBL2IntensityBL;
                txbPRTBL2.Text = SMPRT.PRTBL2IntensityBL.ToString();

                trbPRTBL3.Value = SMPRT.PRTBL3IntensityBL;
                txbPRTBL3.Text = SMPRT.PRTBL3IntensityBL.ToString();

                trbPRTBL4.Value = SMPRT.PRTBL4IntensityBL;
                txbPRTBL4.Text = SMPRT.PRTBL4IntensityBL.ToString();
                AngleBarLightBtn.Visible = true;

                trbPRTABLTop.Value = SMPRT.PRTABLTopIntensityBL;
                txbPRTABLTop.Text = SMPRT.PRTABLTopIntensityBL.ToString();

                trbPRTABLRight.Value = SMPRT.PRTABLRightIntensityBL;
                txbPRTABLRight.Text = SMPRT.PRTABLRightIntensityBL.ToString();

                trbPRTABLBottom.Value = SMPRT.PRTABLBottomIntensityBL;
                txbPRTABLBottom.Text = SMPRT.PRTABLBottomIntensityBL.ToString();

                trbPRTABLLeft.Value = SMPRT.PRTABLLeftIntensityBL;
                txbPRTABLLeft.Text = SMPRT.PRTABLLeftIntensityBL.ToString();
            }
        }
        /// <summary>
        /// Without the 5S feature, choosing index 2 or 3 shows an error and falls back to index 0.
        /// That assignment raises this handler again with index 0, which passes the check.
        /// </summary>
        private void CmbSnap_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!SMMain.r_IsWith5SFeature)
            {
                if (CmbSnap.SelectedIndex == 2 || CmbSnap.SelectedIndex == 3)
                {
                    MessageBox.Show("Please enable 5S inspection feature for <Dual Snap 5S> and <Triple Snap> option", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    CmbSnap.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// All four display radio handlers share one body, so whichever button fires, every flag is
        /// recomputed from the current Checked states. In a radio group, CheckedChanged fires for
        /// both the button being cleared and the one being set, and both calls give the same
        /// result.
        /// </summary>
        private void DisplayNormalRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShow1stImage = DisplayNormalRdButton.Checked;
            IsShowBumpImage = DisplayBumpRdButton.Checked;
            IsShow5SImage = Display5SRdButton.Checked;
            // The 5S BL and TR image flags are cleared on every display change, whichever button
            // is checked.
            IsShow5SBL = false;
            IsShow5STR = false;
            IsShowChippingImage = DisplayChippingRdButton.Checked;
            // Raised only after every flag is written, so a reader that sees IsUpdateUI also sees
            // the final flag set.
            SMPRT.IsUpdateUI = true;
        }
        /// <summary>
        /// Same body as DisplayNormalRdButton_CheckedChanged.
        /// </summary>
        private void DisplayBumpRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShow1stImage = DisplayNormalRdButton.Checked;
            IsShowBumpImage = DisplayBumpRdButton.Checked;
            IsShow5SImage = Display5SRdButton.Checked;
            IsShow5SBL = false;
            IsShow5STR = false;
            IsShowChippingImage = DisplayChippingRdButton.Checked;
            SMPRT.IsUpdateUI = true;
        }
        /// <summary>
        /// Same body as DisplayNormalRdButton_CheckedChanged.
        /// </summary>
        private void Display5SRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShow1stImage = DisplayNormalRdButton.Checked;
            IsShowBumpImage = DisplayBumpRdButton.Checked;
            IsShow5SImage = Display5SRdButton.Checked;
            IsShow5SBL = false;
            IsShow5STR = false;
            IsShowChippingImage = DisplayChippingRdButton.Checked;
            SMPRT.IsUpdateUI = true;
        }
        /// <summary>
        /// Same body as DisplayNormalRdButton_CheckedChanged.
        /// </summary>
        private void DisplayChippingRdButton_CheckedChanged(object sender, EventArgs e)
        {
            IsShow1stImage = DisplayNormalRdButton.Checked;
            IsShowBumpImage = DisplayBumpRdButton.Checked;
            IsShow5SImage = Display5SRdButton.Checked;
            IsShow5SBL = false;
            IsShow5STR = false;
            IsShowChippingImage = DisplayChippingRdButton.Checked;
            SMPRT.IsUpdateUI = true;
        }
        private void Grab5STSbtn_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Re-thresholds the calibration image from the typed white-chip threshold and redraws it.
        /// </summary>
        private void WhiteChipThresholdTxtBox_TextChanged(object sender, EventArgs e)
        {
            // Reset first, so the field ends at 0 whenever the box is not focused or the text does
            // not parse.
            m_nSettingWhiteChipThreshold = 0;
            // Only typing in the focused box reacts, so assigning Text from code does not
            // re-threshold the image.
            if (WhiteChipThresholdTxtBox.Focused)
            {
                if (Int32.TryParse(WhiteChipThresholdTxtBox.Text, out m_nSettingWhiteChipThreshold))
                {
                    // Accepts 0 to 254. For example, typing "128" moves ChipThresholdTB to 128 and
                    // thresholds bwMain into bwCalibration at 128, while "255" or "-1" leaves
                    // everything unchanged.
                    if (m_nSettingWhiteChipThreshold <= 254 && m_nSettingWhiteChipThreshold >= 0)
                    {
                        ChipThresholdTB.Value = m_nSettingWhiteChipThreshold;
                        // The threshold value is read back from the track bar after it has been
                        // set, so it matches the parsed number.
                        EasyImage.Threshold(m_VPPRT.bwMain, m_VPPRT.bwCalibration, (UInt32)ChipThresholdTB.Value);
                        m_VPPRT.RedrawChipThreshold(m_gRedraw);
                    }
                }
            }
        }

        /// <summary>
        /// Hides and sends back the 5S chip panel. Both 5S buttons hide groupBox6.
        /// </summary>
        private void btn5SCrack_Click(object sender, EventArgs e)
        {
            Main5SGB.Visible = false;
            Main5SGB.SendToBack();
            groupBox6.Visible = false;
        }

        /// <summary>
        /// Shows the 5S chip panel in front of the other group boxes.
        /// </summary>
        private void btn5SChip_Click(object sender, EventArgs e)
        {
            Main5SGB.Visible = true;
            Main5SGB.BringToFront();
            groupBox6.Visible = false;
        }
        /// <summary>
        /// Works only in camera mode. It measures the focus of the whole main image and shows the
        /// score in mainFocusLabel.
        /// </summary>
        void  focus()
        {
            if (SMPRT.IsCameraMode)
            {
                // The ROI is rebuilt only if one already exists. It is then sized to the full
                // bwMain width and height before Focusing is called. When FocusROI is null, the
                // label shows the last focusIndex again.
                if (m_VPPRT.FocusROI != null)
                {
                    m_VPPRT.FocusROI.Detach();
                    m_VPPRT.FocusROI = new EROIBW8();
                    m_VPPRT.FocusROI.SetSize(m_VPPRT.bwMain.Width, m_VPPRT.bwMain.Height);
                    m_VPPRT.FocusROI.Attach(m_VPPRT.bwMain);
                    focusIndex = EasyImage.Focusing(m_VPPRT.FocusROI);
                }
                // The label may be updated from a non-UI thread, so the update is marshalled
                // through Invoke when needed.
                if (mainFocusLabel.InvokeRequired)
                    mainFocusLabel.Invoke((MethodInvoker)delegate () { mainFocusLabel.Text = focusIndex.ToString(); });
                else
                    mainFocusLabel.Text = focusIndex.ToString();
            }
        }

        /// <summary>
        /// Surface inspection worker. It does work only while the 5S surface feature is on, and it
        /// checks ExitThread at the top of each pass.
        /// </summary>
        private void SurfaceThread()
        {
            while (true)
            {
                if (SMMain.ExitThread)
                    break;

                if (IsStartCheckSurface && SMMain.r_IsWith5SSurfaceInspection)
                {
                    // The flag is cleared before the inspection runs, so a request raised while
                    // the inspection is running is kept for the next pass.
                    IsStartCheckSurface = false;
                    try
                    {
                        m_hptDetail.Start();
                        m_VPPRT.SurfaceInspection();
                        m_hptDetail.Stop();
                    }
                    catch (Exception ex)
                    {
                        SMMain.SendStatusMsg("Surface Thread Error");
                        SMMain.SendDebugMsg("Exception : " + ex.ToString());
                    }
                    // Set even after an exception, so each accepted request gets a completion.
                    IsCompleteCheckSurface = true;
                }
                // Sleeps about 1 ms between polls, so the idle loop does not keep a core busy.
                Thread.Sleep(1);
            }

            // Runs once, after ExitThread ends the loop, and logs whatever positive duration
            // m_hptDetail holds at that point.
            if (m_hptDetail.Duration_ms > 0)
            {
                TimerLog.Append("PRT_DieInspection", m_hptDetail.Duration_ms);
            }
        }
        /// <summary>
        /// Bump inspection worker. The timer and completion flag cover every request, including
        /// ones skipped because the conditions below are not met.
        /// </summary>
        private void BumpThread()
        {
            while (true)
            {
                if (SMMain.ExitThread)
                    break;

                if (IsStartCheckBump)
                {
                    IsStartCheckBump = false;

                    m_hptDetail.Start();

                    // Bump inspection runs only if it is enabled, the die is a dark die, and the
                    // first die centre has been found. Otherwise the request completes at once
                    // with nothing inspected.
                    if (SMPRT.IsCheckBump && SMMain.dieType == DieType.DarkDie && !m_VPPRT.FSDieInfo[0].Center.IsEmpty)
                    {
                        try
                        {
                            // Picks which rotated image the bump ROI reads. Either way the ROI is
                            // placed at 0,0 with the full camera-link image width and length. A
                            // snap mode not listed here leaves the ROI as it was.
                            switch (SMPRT.m_SnapMode)
                            {
                                // These three modes inspect bwRotated.
                                case SnapMode.SingleSnap:
                                case SnapMode.DualSnap:
                                case SnapMode.DualSnap5S:
                                    {
                                        RotatedROI.Detach();
                                        RotatedROI.Attach(m_VPPRT.bwRotated);
                                        RotatedROI.SetPlacement(0, 0, m_CameralinkImageWidth, m_CameralinkImageLength);
                                    }
                                    break;
                                // These three modes inspect bwRotated2nd.
                                case SnapMode.DualBondSideSnap:
                                case SnapMode.SingleSnap5S:
                                case SnapMode.TripleSnap:
                                    {
                                        RotatedROI.Detach();
                                        RotatedROI.Attach(m_VPPRT.bwRotated2nd);
                                        RotatedROI.SetPlacement(0, 0, m_CameralinkImageWidth, m_CameralinkImageLength);
                                    }
                                    break;
                            }

                            // The boundaries come from the rotated die corners and are set before
                            // Inspect, which uses the first die's centre and angle.
                            m_BGA.SetBoundaries(RotatedROI, m_VPPRT.m_RotatedCorners);
                            m_BGA.Inspect(RotatedROI, m_VPPRT.FSDieInfo[0].Center.X, m_VPPRT.FSDieInfo[0].Center.Y, m_VPPRT.FSDieInfo[0].Angle);
                        }
                        catch (Exception ex)
                        {
                            SMMain.SendStatusMsg($"Bump and Side Wall : Bump Inspection Error");
                            SMMain.SendDebugMsg("Exception : " + ex.ToString());
                        }
                    }
                    // Set after an exception too, so a waiter on IsCompleteCheckBump is always
                    // released.
                    IsCompleteCheckBump = true;
                    m_hptDetail.Stop();
                }
                Thread.Sleep(1);
            }

            if (m_hptDetail.Duration_ms > 0)
            {
                TimerLog.Append("PRT_Thread_BumpInspection", m_hptDetail.Duration_ms);
            }
        }

        /// <summary>
        /// Side-wall (5S) worker. It runs one SideInspection per IsStartCheck5S request, and errors
        /// are reported as status and debug messages.
        /// </summary>
        private void SideWallThread()
        {
            while (true)
            {
                // Leaves the method directly, so this worker logs no timing on exit.
                if (SMMain.ExitThread)
                    return;
                if (IsStartCheck5S)
                {
                    IsStartCheck5S = false;
                    try
                    {
                        m_VPPRT.SideInspection();
                    }
                    catch (Exception ex)
                    {
                        SMMain.SendStatusMsg("Side Wall Thread Error");
                        SMMain.SendDebugMsg("Exception : " + ex.ToString());
                    }
                    // Set after an exception too, as the bump worker does, so a waiter on it
                    // always gets a completion for the request.
                    IsCompleteCheck5S = true;
                }
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// Creates and starts the side-wall and bump workers every time it is called. The surface
        /// worker is added only when 5S surface inspection is on.
        /// </summary>
        private void StartProductionThread()
        {
            m_Check5SThread = new Thread(new ThreadStart(SideWallThread));
            m_Check5SThread.Start();

            m_CheckBumpThread = new Thread(new ThreadStart(BumpThread));
            m_CheckBumpThread.Start();

            if (SMMain.r_IsWith5SSurfaceInspection)
            {
                m_CheckSurfaceThread = new Thread(new ThreadStart(SurfaceThread));
                m_CheckSurfaceThread.Start();
            }
        }
        /// <summary>
        /// Aborts each worker that exists and is still running. The null checks cover the surface
        /// worker when it was never created.
        /// </summary>
        private void StopProductionThread()
        {
            if (m_Check5SThread != null)
                if (m_Check5SThread.IsAlive)
                    m_Check5SThread.Abort();

            if (m_CheckBumpThread != null)
                if (m_CheckBumpThread.IsAlive)
                    m_CheckBumpThread.Abort();

            if (m_CheckSurfaceThread != null)
                if (m_CheckSurfaceThread.IsAlive)
                    m_CheckSurfaceThread.Abort();
        }
        /// <summary>
        /// Sends "03UNITACCEPTED" on SocketVision3 and logs the same text.
        /// </summary>
        public void SendUnitAcceptWinsock()
        {
            m_WinsockServer.SendMsg("03UNITACCEPTED", m_WinsockServer.SocketVision3);
            SMMain.SendDebugMsg("03UNITACCEPTED");
        }
        /// <summary>
        /// Sends "03UNITREJECTED" on SocketVision3 and logs the same text.
        /// </summary>
        public void SendUnitRejectWinsock()
        {
            m_WinsockServer.SendMsg("03UNITREJECTED", m_WinsockServer.SocketVision3);
            SMMain.SendDebugMsg("03UNITREJECTED");
        }
        /// <summary>
        /// Sends "03RETRYAGAIN" on SocketVision3. Unlike the other two senders, the debug log uses
        /// a descriptive line instead of the raw message.
        /// </summary>
        public void SendUnitRetryWinsock()
        {
            m_WinsockServer.SendMsg("03RETRYAGAIN", m_WinsockServer.SocketVision3);
            SMMain.SendDebugMsg("Send Retry Again to Handler");
        }
        private void btnSwAndOr_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The button's Text holds the AND/OR state. Any text other than "AND", including an empty
        /// one, becomes "AND".
        /// </summary>
        private void btnSwAndOrBackSide_Click(object sender, EventArgs e)
        {
            if (btnSwAndOrBackSide.Text == "AND")
                btnSwAndOrBackSide.Text = "OR";
            else
                btnSwAndOrBackSide.Text = "AND";
        }
        /// <summary>
        /// Scroll fires on user moves of the track bar, not when Value is set from code.
        /// </summary>
        private void trb5SCrackThreshold_Scroll(object sender, EventArgs e)
        {
            txb5SCrackThreshold.Text = trb5SCrackThreshold.Value.ToString();
        }

        /// <summary>
        /// Brings the main CNLS group box back in front of the other panels.
        /// </summary>
        private void BacktoMainLCCSBtn_Click(object sender, EventArgs e)
        {
            CNLSGB.BringToFront();
        }

        /// <summary>
        /// Shows the bar-light panel and puts it in front.
        /// </summary>
        private void GoToBarLightBtn_Click(object sender, EventArgs e)
        {
            BarLightGB.Show();
            BarLightGB.BringToFront();
        }

        /// <summary>
        /// Mirrors the slider into the text box. That change runs txbPRTBL1_TextChanged, which
        /// stores the value and drives the light.
        /// </summary>
        private void trbPRTBL1_Scroll(object sender, EventArgs e)
        {
            txbPRTBL1.Text = trbPRTBL1.Value.ToString();
        }

        /// <summary>
        /// Mirrors the slider into txbPRTBL2, the same way bar light 1 is mirrored.
        /// </summary>
        private void trbPRTBL2_Scroll(object sender, EventArgs e)
        {
            txbPRTBL2.Text = trbPRTBL2.Value.ToString();
        }

        /// <summary>
        /// Mirrors the slider into txbPRTBL3, the same way bar light 1 is mirrored.
        /// </summary>
        private void trbPRTBL3_Scroll(object sender, EventArgs e)
        {
            txbPRTBL3.Text = trbPRTBL3.Value.ToString();
        }

        /// <summary>
        /// Mirrors the slider into txbPRTBL4, the same way bar light 1 is mirrored.
        /// </summary>
        private void trbPRTBL4_Scroll(object sender, EventArgs e)
        {
            txbPRTBL4.Text = trbPRTBL4.Value.ToString();
        }

        /// <summary>
        /// Parses the bar-light 1 intensity, moves the slider, stores the value for the current
        /// trigger mode, and sends it to the PRTABLE1 light channel.
        /// </summary>
        private void txbPRTBL1_TextChanged(object sender, EventArgs e)
        {
            if (Int32.TryParse(txbPRTBL1.Text, out m_PRTBL1Intensity))
            {
                // Accepts 0 to 255, so Convert.ToByte below cannot overflow. A parsed value such
                // as 300 stays in m_PRTBL1Intensity, but nothing else changes.
                if ((m_PRTBL1Intensity >= 0) && (m_PRTBL1Intensity <= 255))
                {
                    trbPRTBL1.Value = m_PRTBL1Intensity;

                    // nCurTrg picks which per-mode field keeps the value. An index outside 0 to 5
                    // still moves the slider and sets the light but stores nothing.
                    switch (SMPRT.nCurTrg)
                    {
                        case 0:
                            m_PRTBL1IntensityNormal = m_PRTBL1Intensity;
                            break;
                        case 1:
                            m_PRTBL1Intensity2nd = m_PRTBL1Intensity;
                            break;
                        case 2:
                            m_PRTBL1Intensity5S = m_PRTBL1Intensity;
                            break;
                        case 3:
                            m_PRTBL1IntensityCollet = m_PRTBL1Intensity;
                            break;
                        case 4:
                            m_PRTBL1IntensityTR = m_PRTBL1Intensity;
                            break;
                        case 5:
                            m_PRTBL1IntensityBL = m_PRTBL1Intensity;
                            break;
                    }

                    // The light is set on every accepted edit, including those caused by loading a
                    // mode in CmbTrigger_SelectedIndexChanged.
                    LEDI_Control.SetIntensity(LightSourceCode.PRTABLE1, Convert.ToByte(m_PRTBL1Intensity));
                }
            }
            else
            {
                // On unparsable text, the working value falls back to the mode-0 stored intensity.
                // The text box and slider are left as they were.
                m_PRTBL1Intensity = SMPRT.PRTBL1Intensity;
            }
        }
    }
}
