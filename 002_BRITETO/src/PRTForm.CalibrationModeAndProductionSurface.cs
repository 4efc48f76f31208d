/*
 * Gets the binary calibration image and its circle gauges ready, switches the form into
 * calibration mode, picks the best-scoring inspection template and runs the surface inspection of
 * one die. SortTemplate scores each entry of SMPRT.InspectionTemplate against the first search ROI
 * and stores the winner in SMPRT.TemplateNo. It then hands that template's matcher and finders to
 * m_VPPRT. ProductionSurface reads its thresholds, gauges and BGA settings from the template at
 * that same SMPRT.TemplateNo. It copies them into m_VPPRT, locates the die, converts its size and
 * offset to micrometres and optionally runs the surface and bump inspection. SMPRT holds the
 * shared mode flags and results, and m_VPPRT holds the images and tools.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VisionCommon;
using VisionCommon.Interface;   //IVisionModule

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        /// <summary>
        /// Prepare for Calibration
        /// </summary>
        private void ReadyForCalibration()
        {
            // Any exception is logged and swallowed, so the steps after the failing one are simply
            // not applied.
            try
            {
                // attach bwMain to ImageSourceROI
                AttachROI();

                // pre-set the attributes of calibration
                m_VPPRT.bwCalibration.SetSize(m_VPPRT.bwMain.Width, m_VPPRT.bwMain.Height);
                // bwCalibration was resized to bwMain's size on the line above, then filled with
                // the thresholded copy of bwMain at the trackbar level, so the calibration image
                // is binary.
                Euresys.Open_eVision_2_8.EasyImage.Threshold((Euresys.Open_eVision_2_8.EROIBW8)m_VPPRT.bwMain,
                    (Euresys.Open_eVision_2_8.EROIBW8)m_VPPRT.bwCalibration, (uint)ThresholdTB.Value);
                // Shows the trackbar value used for the threshold in the text box.
                tbThreshold.Text = ThresholdTB.Value.ToString();

                // Detaching first lets the ROI move from whatever image it was on to the freshly
                // thresholded calibration image.
                m_VPPRT.TrainROI.Detach();
                m_VPPRT.TrainROI.Attach(m_VPPRT.bwCalibration);
                // Default train box at (300,200) of 50x50 pixels.
                m_VPPRT.TrainROI.SetPlacement(300, 200, 50, 50);

                // The search ROI is also moved onto bwCalibration.
                m_VPPRT.CalibrationSearchROI.Detach();
                m_VPPRT.CalibrationSearchROI.Attach(m_VPPRT.bwCalibration);
                // The search box (200,100) of 250x250 spans x 200..450 and y 100..350, so it
                // encloses the 300..350 by 200..250 train box.
                m_VPPRT.CalibrationSearchROI.SetPlacement(200, 100, 250, 250);

                // Resets the calibration inputs to their defaults.
                DistanceTxtLbl.Text = "0";
                // These indices are cast straight to ETransitionType and ETransitionChoice on the
                // gauges below, so the combo box item order must match the enum order.
                TransTypeComboBox.SelectedIndex = 0;
                TransChoiseComboBox.SelectedIndex = 4;
                // Shows 30, the same threshold both gauges get below.
                RecGThresTxtBox.Text = "30";
                ShowCircleGaugeChkBox.Checked = false;
                // The gauge settings group follows the checkbox and starts disabled.
                CircleGaugeGBox.Enabled = ShowCircleGaugeChkBox.Checked;

                // Integer division before the float cast, e.g. a 1024 by 768 image puts gauge 1 at
                // (512, 384).
                m_VPPRT.CalibrationCircleGauge1.SetCenterXY((float)(m_CameralinkImageWidth / 2),
                    (float)(m_CameralinkImageLength / 2));
                // Only the X zoom factor is passed, so both axes use the horizontal display scale.
                m_VPPRT.CalibrationCircleGauge1.SetZoom(SMPRT.DisplayZoomScaleX);

                // The gauge can be dragged and resized by the operator.
                m_VPPRT.CalibrationCircleGauge1.Dragable = true;
                // Gauge 1 takes its transition settings from the two combo boxes set above.
                m_VPPRT.CalibrationCircleGauge1.TransitionType = (Euresys.Open_eVision_2_8.ETransitionType)TransTypeComboBox.SelectedIndex;
                m_VPPRT.CalibrationCircleGauge1.TransitionChoice = (Euresys.Open_eVision_2_8.ETransitionChoice)TransChoiseComboBox.SelectedIndex;
                m_VPPRT.CalibrationCircleGauge1.Threshold = 30;
                m_VPPRT.CalibrationCircleGauge1.SamplingStep = 2;          //spacing of around 2 pixels between sampling points
                m_VPPRT.CalibrationCircleGauge1.Resizable = true;
                // Dragging mode ToEdges.
                m_VPPRT.CalibrationCircleGauge1.SetDraggingMode(Euresys.Open_eVision_2_8.EDraggingMode.ToEdges);

                // Gauge 2 starts at one third of the image, e.g. (341, 256) for 1024 by 768, so it
                // does not overlap gauge 1 at the centre.
                m_VPPRT.CalibrationCircleGauge2.SetCenterXY((float)(m_CameralinkImageWidth / 3), (float)(m_CameralinkImageLength / 3));     
                m_VPPRT.CalibrationCircleGauge2.Dragable = true;
                m_VPPRT.CalibrationCircleGauge2.SetZoom(SMPRT.DisplayZoomScaleX);
                // Gauge 2 gets the same transition, threshold, sampling and dragging setup as
                // gauge 1.
                m_VPPRT.CalibrationCircleGauge2.TransitionType = (Euresys.Open_eVision_2_8.ETransitionType)TransTypeComboBox.SelectedIndex;
                m_VPPRT.CalibrationCircleGauge2.TransitionChoice = (Euresys.Open_eVision_2_8.ETransitionChoice)TransChoiseComboBox.SelectedIndex;
                m_VPPRT.CalibrationCircleGauge2.Threshold = 30;
                m_VPPRT.CalibrationCircleGauge2.SamplingStep = 2;          //spacing of around 2 pixels between sampling points
                m_VPPRT.CalibrationCircleGauge2.Resizable = true;
                m_VPPRT.CalibrationCircleGauge2.SetDraggingMode(Euresys.Open_eVision_2_8.EDraggingMode.ToEdges);

                // Clears the dot-measure state and re-enables the Measure button that
                // SetCalibrationMode disables.
                IsDotMeasure = false;
                btnMeasure.Enabled = true;
		    }
            catch (Exception ex)
            {
                // The exception goes to the debug output and to the PRTForm exception log.
                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                ExceptionLog.Append("PRTForm", ex.ToString());
            }
        }

        /// <summary>
        /// SetCalibrationMode
        /// </summary>
        private void SetCalibrationMode()
        {
            // Working mode
            SMPRT.IsCalibrationMode = true;
            // Calibration is the only working mode left true; camera, setting, offline and setup
            // are all cleared.
            SMPRT.IsCameraMode = false;
            SMPRT.IsSettingMode = false;
            SMPRT.IsOfflineMode = false;
            SMPRT.IsSetupMode = false;

            // Show tabpage
            CalibrationTSBtn.Enabled = true;
            // Only the calibration toolbar button stays enabled and checked.
            CalibrationTSBtn.Checked = true;

            // Hide tabpage
            CameraTSBtn.Enabled = false;
            // The other mode buttons and the function drop-down are disabled so the operator
            // cannot leave calibration from the toolbar.
            CameraTSBtn.Checked = false;
            SettingTSBtn.Enabled = false;
            SettingTSBtn.Checked = false;
            SetupTSBtn.Enabled = false;
            SetupTSBtn.Checked = false;
            ProcessTSbtn.Enabled = false;
            PUHOffsetTSbtn.Enabled = false;
            FunctionTSDDB.Enabled = false;
            // Brings the calibration tab to the front.
            InfoTabControl.SelectedTab = CalibrationTabPage;

            // Hide UI
            cbbDotPitch.SelectedIndex = 0;
            // Measure, Calibrate and verification start disabled; ReadyForCalibration re-enables
            // Measure only.
            btnMeasure.Enabled = false;
            btnCalibrate.Enabled = false;
            btnCalVerifaction.Enabled = false;

            // Update UI
            SMPRT.IsUpdateUI = true;
        }

        /// <summary>
        /// SortTemplate
        /// </summary>
        private void SortTemplate()
        {
            // Assume the first Template
            SMPRT.TemplateNo = SMPRT.InspectionTemplate[0];
            // TemplateNo was preset to the first entry, so InspectionTemplate must not be empty.
            // That entry is also kept when no other template beats the score floor.
            MaxScore = 0;

            // Prepare template based on match score in descending order
            m_hptTest.Start();
            #region Matching Route
            // Templates only compete when there are two or more; a single template is used
            // directly.
            if (SMPRT.InspectionTemplate.Count > 1)
            {
                for (int i = 0; i < SMPRT.InspectionTemplate.Count; i++)
                {
                    // Equivalent to IsEasyMatch being true or the license lacking EasyFind; that
                    // case uses the EMatcher path, otherwise the EasyFind finder path below.
                    if (!(!SMPRT.IsEasyMatch && SMMain.IsLicenseContainEasyFind))
                    {
                        // If the first search ROI is not attached to an image, this template is
                        // skipped and cannot be chosen.
                        if (m_VPPRT.FSSearchROI[0].Parent != null)
                        {
                            #region Match one by one
                            // Sends the index of the template being scored to the debug output.
                            SMMain.SendDebugMsg("Count:" + i);
                            SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].InitialMinScore = SMMain.r_InitiateScore;
                            // Matcher limits for scoring are at most two positions within the
                            // configured min and max angle.
                            SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].MaxPositions = 2;
                            SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].MinAngle = (float)SMPRT.PatternMatchingMinAngle;
                            SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].MaxAngle = (float)SMPRT.PatternMatchingMaxAngle;
                            // Stops two or more levels before full resolution: 6 reductions give a
                            // final reduction of 2, while 4 or fewer give 0.
                            SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].FinalReduction = (uint)(SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].NumReductions > 4 ? SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].NumReductions - 4 : 0);
                            // MinScore 0 lets every candidate through; the 0.35 floor is applied
                            // by the comparison below instead.
                            SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].MinScore = (float)0;
                            SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].Match(m_VPPRT.FSSearchROI[0]);
                            if (SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].NumPositions >= 1)
                            {
                                // Replaces the best only when strictly higher and above 0.35.
                                // Scores 0.30, 0.60, 0.60 pick the second template, because ties
                                // keep the earlier one.
                                if (SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].GetPosition(0).Score > MaxScore && SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].GetPosition(0).Score > 0.35)
                                {
                                    MaxScore = SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternMatcher[0].GetPosition(0).Score;
                                    SMPRT.TemplateNo = SMPRT.InspectionTemplate[i];
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        #region 2.9 easy find
                        // Clears the previous result before this template's finder runs.
                        m_FoundPattern.Initialize();

                        SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternFinder[0].PatternType = Euresys.Open_eVision_2_8.EPatternType.ConsistentEdges;
                        // Unlike the matcher path, the finder already drops instances below the
                        // pass score, on top of the 0.35 floor.
                        SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternFinder[0].MinScore = SMPRT.m_fPassScore;
                        SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternFinder[0].MaxInstances = 2;
                        SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternFinder[0].ContrastMode = Euresys.Open_eVision_2_8.EFindContrastMode.Normal;
                        // Bias 0 with tolerance set to the max angle searches symmetrically around
                        // 0; the configured min angle is not used here.
                        SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternFinder[0].AngleBias = 0;
                        SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternFinder[0].AngleTolerance = (float)SMPRT.PatternMatchingMaxAngle;

                        // A finder that has not learned a pattern is skipped, so its template
                        // cannot win.
                        if (SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternFinder[0].LearningDone)
                        {
                            m_FoundPattern = SMPRT.Template[SMPRT.InspectionTemplate[i]].FSPatternFinder[0].Find(m_VPPRT.FSSearchROI[0]);

                            if (m_FoundPattern.Length >= 1)
                            {
                                // Same strictly-greater and 0.35 rule as the matcher path.
                                if (m_FoundPattern[0].Score > MaxScore && m_FoundPattern[0].Score > 0.35)
                                {
                                    MaxScore = m_FoundPattern[0].Score;
                                    SMPRT.TemplateNo = SMPRT.InspectionTemplate[i];
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            else
            {
                // A single template is chosen without any matching.
                SMPRT.TemplateNo = SMPRT.InspectionTemplate[0];
            }
            // The comparison time is logged only when it is positive.
            m_hptTest.Stop();
            if (m_hptTest.Duration_ms > 0)
            {
                TimerLog.Append("PRT_CompareTemplate", m_hptTest.Duration_ms);
            }
            #endregion

            // Copy Template to prepare pattern matching
            #region Copy to VisionProcess

            #region 2.9 easy find
            if (!(!SMPRT.IsEasyMatch && SMMain.IsLicenseContainEasyFind))
            {
                // One pass per runtime slot; SMPRT.ProductionMode gives the number of slots.
                for (int iRuntime = 0; iRuntime < (int)SMPRT.ProductionMode; iRuntime++)
                {
                    if (iRuntime == 0)
                    {
                        // Only slot 0 gets a new EMatcher built from the template's matcher, with
                        // its state copied in.
                        m_VPPRT.FSPatternMatcher[iRuntime] = new Euresys.Open_eVision_2_8.EMatcher(SMPRT.Template[SMPRT.TemplateNo].FSPatternMatcher[iRuntime]);
                        SMPRT.Template[SMPRT.TemplateNo].FSPatternMatcher[iRuntime].CopyTo(m_VPPRT.FSPatternMatcher[iRuntime]);
                    }
                    // Holds on every pass, so every slot gets the finder.
                    if (iRuntime >= 0)
                    {
                        // The finder reference itself is assigned, so m_VPPRT and the template
                        // share the same finder object.
                        m_VPPRT.FSPatternFinder[iRuntime] = SMPRT.Template[SMPRT.TemplateNo].FSPatternFinder[iRuntime];
                    }
                }
            }
            else
            {
                // On the EasyFind path only the finders are handed over; m_VPPRT's matchers are
                // left as they were.
                for (int iRuntime = 0; iRuntime < (int)SMPRT.ProductionMode; iRuntime++)
                {
                    if (iRuntime >= 0)
                    {
                        m_VPPRT.FSPatternFinder[iRuntime] = SMPRT.Template[SMPRT.TemplateNo].FSPatternFinder[iRuntime];
                    }
                }
            }
            #endregion
            // Clear die info
            for (int i = 0; i < (int)SMPRT.ProductionMode; i++)
            {
                // Clears every slot's die info so no result of the previous die is carried into
                // the next search.
                m_VPPRT.FSDieInfo[i].Clear();
            }
            #endregion
        }

        /// <summary>
        /// Runtime copy, pattern match, find die and inspection process
        /// </summary>
        private bool ProductionSurface()
        {
            // Die results are zeroed and the OK flag cleared up front, so any early exception
            // leaves zeros and false.
            SMPRT.IsRunningSurfaceInspection = true;
            SMPRT.IsRunningSideInspection = false;
            SMPRT.fCurrentDieWidth = 0f;
            SMPRT.fCurrentDieLength = 0f;
            SMPRT.fCurrentDieOffsetX = 0f;
            SMPRT.fCurrentDieOffsetY = 0f;
            SMPRT.fCurrentDieAngle = 0f;
            SMPRT.IsCurrentDieOffsetNDimensionOK = false;

            // The 5S, bump and surface completion flags start false for this die.
            IsCompleteCheck5S = false;
            IsCompleteCheckBump = false;
            IsCompleteCheckSurface = false;
            // Clears chip and crack position lists 1 to 4; list 0 is not touched here.
            for (int i = 1; i < 5; i++)
            {
                SMPRT.alChipPositions[i].Clear();
                SMPRT.alCrackPositions[i].Clear();
            }
            // Any exception past this point is logged and makes the method return false.
            try
            {
                #region Run Process
                // Resets the accumulated chip lengths of all four entries.
                m_VPPRT.ChipAccumLength[0] = 0;
                m_VPPRT.ChipAccumLength[1] = 0;
                m_VPPRT.ChipAccumLength[2] = 0;
                m_VPPRT.ChipAccumLength[3] = 0;

                // Search ROI corners are parsed from stored strings. A parse failure is only
                // reported, and the ROI it hits and the ones after it keep their previous
                // placement.
                try
                {
                    for (int i = 0; i < (int)SMPRT.ProductionMode; i++)
                    {
                        m_VPPRT.FSSearchROI[i].SetPlacement(
                            int.Parse(SMPRT.r_SearchROIPadArray[i, 0]),
                            int.Parse(SMPRT.r_SearchROIPadArray[i, 1]),
                            int.Parse(SMPRT.r_SearchROIPadArray[i, 2]),
                            int.Parse(SMPRT.r_SearchROIPadArray[i, 3]));
                    }
                }
                catch (Exception ex)
                {
                    SMMain.SendStatusMsg("Set Placement Error");
                    SMMain.SendDebugMsg(ex.ToString());
                }

                m_hptDetail.Start();
                // Searches for the die with the template handed over by SortTemplate, within the
                // configured angle range.
                m_VPPRT.FSPatternMatching(1, (float)SMPRT.PatternMatchingMinAngle, (float)SMPRT.PatternMatchingMaxAngle, 0f, false, true, false);      //Search die from loaded template
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0)
                {
                    TimerLog.Append("PRT_CopyToVP_CopyMatcher", m_hptDetail.Duration_ms);
                } 
                
                m_hptDetail.Start();
                // The template's sub-ROI collection is assigned, not copied.
                m_VPPRT.subROIs = SMPRT.Template[SMPRT.TemplateNo].subROIs;

                for (int iRuntime = 0; iRuntime < (int)SMPRT.ProductionMode; iRuntime++)
                {
                    // Each slot's rectangle gauge is copied from the template into the vision
                    // process.
                    SMPRT.Template[SMPRT.TemplateNo].FSRectGauge[iRuntime].CopyTo(m_VPPRT.FSRectGauge[iRuntime], false); //db to vp
                }

                m_VPPRT.InnerAverage = SMPRT.Template[SMPRT.TemplateNo].InnerAverage;
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0)
                {
                    TimerLog.Append("PRT_CopyToVP_Structure", m_hptDetail.Duration_ms);
                } 

                m_hptTest.Start();
                // Template settings are copied one by one into m_VPPRT before the die is located
                // and inspected.
                m_VPPRT.InnerX = SMPRT.Template[SMPRT.TemplateNo].InnerX;
                m_VPPRT.InnerY = SMPRT.Template[SMPRT.TemplateNo].InnerY;
                m_VPPRT.IntensityDifference = SMPRT.Template[SMPRT.TemplateNo].IntensityDifference;
                m_VPPRT.IntensityDifference2nd = SMPRT.Template[SMPRT.TemplateNo].IntensityDifference2nd;

                // Both synthesis images are reset before the new die is processed.
                m_VPPRT.ResetSynthesisImages();
                m_VPPRT.ResetSynthesis2ndImages();
                m_VPPRT.LearnPatternWidth = SMPRT.Template[SMPRT.TemplateNo].LearnPatternWidth;
                m_VPPRT.LearnPatternHeight = SMPRT.Template[SMPRT.TemplateNo].LearnPatternHeight;
                m_VPPRT.ChipThreshold = SMPRT.Template[SMPRT.TemplateNo].ChipInThreshold;
                m_VPPRT.SWTopChipThreshold = SMPRT.Template[SMPRT.TemplateNo].SWTopChipThreshold;
                m_VPPRT.SWLeftChipThreshold = SMPRT.Template[SMPRT.TemplateNo].SWLeftChipThreshold;
                m_VPPRT.SWRightChipThreshold = SMPRT.Template[SMPRT.TemplateNo].SWRightChipThreshold;
                m_VPPRT.SWBottomChipThreshold = SMPRT.Template[SMPRT.TemplateNo].SWBottomChipThreshold;
                m_VPPRT.ChipOutThreshold = SMPRT.Template[SMPRT.TemplateNo].ChipOutThreshold;
                m_VPPRT.IsBlackChip = SMPRT.Template[SMPRT.TemplateNo].IsBlackChip;
                m_VPPRT.IsBlackSWChip = SMPRT.Template[SMPRT.TemplateNo].IsBlackSWChip;
                m_VPPRT.WhiteChipThreshold = SMPRT.Template[SMPRT.TemplateNo].WhiteChipInThreshold;
                // Black-and-white chip mode is always off here.
                m_VPPRT.IsBlackWhiteChip = false;
                // The chip-out polarity is always the opposite of the chip-in polarity.
                m_VPPRT.IsBlackChipOut = !SMPRT.Template[SMPRT.TemplateNo].IsBlackChip;

                m_VPPRT.CrackThreshold = SMPRT.Template[SMPRT.TemplateNo].CrackThreshold;
                m_VPPRT.CrackLength = SMPRT.Template[SMPRT.TemplateNo].CrackValue;

                // The template's BGA object is kept for the bump inspection further down.
                m_BGA = SMPRT.Template[SMPRT.TemplateNo].BGA; //bump value one time
                m_VPPRT.SWFilterSize = SMPRT.Template[SMPRT.TemplateNo].SWFilterSize;
                m_VPPRT.SWFilterSensitivity = SMPRT.Template[SMPRT.TemplateNo].SWFilterSensitivity;

                m_hptTest.Stop();
                if (m_hptTest.Duration_ms > 0)
                {
                    TimerLog.Append("PRT_CopyToVP_Assign", m_hptTest.Duration_ms);
                } 
                
                m_hptDetail.Start();
                // DieSort must run before the next lines, which read the die it leaves in
                // FSDieInfo[0].
                m_VPPRT.DieSort();  //locate die, current DIE used for inspection data
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0)
                {
                    TimerLog.Append("PRT_DieSort", m_hptDetail.Duration_ms);
                } 
                  
                // Pixels times micrometres per pixel: a 500 px wide die at 2.5 um/px gives 1250
                // um.
                SMPRT.fCurrentDieWidth = m_VPPRT.FSDieInfo[0].Size.Width * m_VPPRT.Calibration.PixelWidth_um;
                SMPRT.fCurrentDieLength = m_VPPRT.FSDieInfo[0].Size.Height * m_VPPRT.Calibration.PixelHeight_um;
                // Offset from the crosshair: a centre at x 660 with the crosshair at 640 gives 20
                // px, which is 50 um at 2.5 um/px. The offset is positive when the die is right of
                // the crosshair.
                SMPRT.fCurrentDieOffsetX = (m_VPPRT.FSDieInfo[0].Center.X  - m_VPPRT.CrosshairPoint.X) * m_VPPRT.Calibration.PixelWidth_um;
                SMPRT.fCurrentDieOffsetY = (m_VPPRT.FSDieInfo[0].Center.Y - m_VPPRT.CrosshairPoint.Y) * m_VPPRT.Calibration.PixelHeight_um;
                SMPRT.fCurrentDieAngle = m_VPPRT.FSDieInfo[0].Angle;
                // Set only once the values above are computed, so an exception earlier leaves it
                // false.
                SMPRT.IsCurrentDieOffsetNDimensionOK = true;

                // Surface inspection runs here only with 5S inspection enabled and threading off.
                if (SMMain.r_IsWith5SSurfaceInspection)
                {
                    m_hptDetail.Start();
                    if (!SMPRT.IsUsingThread)
                    {
                        m_hptDetail.Start();
                        m_VPPRT.SurfaceInspection();
                        m_hptDetail.Stop();
                        if (m_hptDetail.Duration_ms > 0)
                        {
                            TimerLog.Append("PRT_SurfaceInspection", m_hptDetail.Duration_ms);
                        } 
                    }
                    m_hptDetail.Stop();
                    if (m_hptDetail.Duration_ms > 0)
                    {
                        TimerLog.Append("PRT_DieInspection", m_hptDetail.Duration_ms);
                    } 
                }
                #endregion                  

                #region Other process not in thread
                m_hptDetail.Start();
                // Position processing runs whether or not 5S inspection is enabled.
                ProcessPosition(); //Process X Y Length Angle Value
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0)
                {
                    TimerLog.Append("PRT_ProcessPosition", m_hptDetail.Duration_ms);
                } 

                if (SMMain.r_IsWith5SSurfaceInspection)
                {
                    m_hptDetail.Start();
                    if (!SMPRT.IsUsingThread)
                    {
                        // Bump inspection also needs bump checking on, a BGA die and a non-empty
                        // die centre from DieSort.
                        if (SMPRT.IsCheckBump && SMMain.dieType == DieType.BGA && !m_VPPRT.FSDieInfo[0].Center.IsEmpty)
                        {
                            try
                            {
                                // The plain snap modes inspect bwRotated and the 2nd modes
                                // bwRotated2nd; any other mode leaves RotatedROI on its previous
                                // image.
                                switch (SMPRT.m_SnapMode) //init bwRotated
                                {
                                    case SnapMode.ThresholdNoRGB:
                                    case SnapMode.NoThresholdRGB:
                                    case SnapMode.ThresholdRGB:
                                        RotatedROI.Detach();
                                        RotatedROI.Attach(m_VPPRT.bwRotated);
                                        RotatedROI.SetPlacement(0, 0, m_CameralinkImageWidth, m_CameralinkImageLength);
                                        break;
                                    case SnapMode.ThresholdNoRGB2nd:
                                    case SnapMode.NoThresholdRGB2nd:
                                    case SnapMode.ThresholdRGB2nd:
                                        RotatedROI.Detach();
                                        RotatedROI.Attach(m_VPPRT.bwRotated2nd);
                                        RotatedROI.SetPlacement(0, 0, m_CameralinkImageWidth, m_CameralinkImageLength);
                                        break;
                                }
                                // Boundaries come from the rotated die corners, then the bumps are
                                // inspected at the die's centre and angle.
                                m_BGA.SetBoundaries(RotatedROI, m_VPPRT.m_RotatedCorners);
                                m_BGA.Inspect(RotatedROI, m_VPPRT.FSDieInfo[0].Center.X, m_VPPRT.FSDieInfo[0].Center.Y, m_VPPRT.FSDieInfo[0].Angle);
                            }
                            catch (Exception ex)
                            {
                                // A bump failure is only reported; the method still returns true.
                                SMMain.SendStatusMsg("Bump and Side Wall : Bump Inspection Error");
                                SMMain.SendDebugMsg("Exception : " + ex.ToString());
                            }
                        }
                    }
                    m_hptDetail.Stop();
                    if (m_hptDetail.Duration_ms > 0)
                    {
                        TimerLog.Append("PRT_BumpInspection", m_hptDetail.Duration_ms);
                    } 
                }              
                #endregion
            }
            catch (Exception ex)
            {
                // Any other failure is logged, shown as a process error and returns false.
                SMMain.SendDebugMsg(ex.ToString());
                SMMain.SendStatusMsg("Process Error");
                ExceptionLog.Append("PRTForm", ex.ToString());
                return false;
            }
            // Reaching here means the die was located and its offsets and dimensions were set.
            return true;
        }
    }
}
