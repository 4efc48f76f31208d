/*
 * Runs one production cycle for the bump and side-wall vision station and holds the form helpers
 * around it. EntryMethodNew drops digital output 8, clears the per-die flags in SMPRT and grabs
 * the bottom-left and top-right surfaces, with a prism move between them when the prism is
 * motorised. It then raises output 8 again and waits for IsCompleteInspectionDualMove, which is
 * set outside this method. With the dual-move flag on during IO production, it sends the
 * production message over the Winsock server, and its finally block restores the ready state on
 * every exit. The other methods enable or hide settings controls, forwarding the side-wall ones to
 * m_side_wall_setting. They also run a CPK repeatability test, switch the form into setup mode and
 * nudge the crosshair.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

using VisionCommon;
using VisionCommon.Interface;

namespace BRITETO
{
    public partial class PRTForm : Form, IVisionModule
    {
        public void EntryMethodNew()
        {
            try
            {
                // A retry first calls DecreaseYieldCounter, paired with the IncreaseYieldCounter
                // call in the finally block, which runs on every exit from this method.
                if (SMPRT.m_IORetry) DecreaseYieldCounter();

                // With a motorised prism, the cycle blocks on m_entryMehtod_event with no timeout
                // until another thread signals it.
                if (SMPRT.Is5sMotorisePrism)
                {
                    m_entryMehtod_event.WaitOne();
                    m_is_prism_move_start = true;
                }

                // These per-die flags must be false before the wait loops further down run; a true
                // IsCompleteInspectionDualMove left over from the last die would let those loops
                // exit at once, before this die is inspected.
                SMPRT.IsCompleteInspectionDualMove = false;
                SMPRT.IsRunningSurfaceInspection = false;
                SMPRT.IsRunningSideInspection = false;
                SMPRT.IsSkip5SMovement = false;
                SMPRT.IsTrigger5SInspection = false;
                SMPRT.IsTriggerSurfaceInspection = false;
                SMPRT.IsSurfaceInspectionDone = false;

                if (SMPRT.IsHandlerGoCenter)
                {
                    if (!SMMain.r_IsWith5SFeature)
                    {
                        SMMain.SendStatusMsg("Handler 5S ON but Vision 5S inspection not on. Please check.");
                    }
                }

                // IsEntryMethodReady stays false until the finally block sets it, so other code
                // can tell a cycle is in progress.
                IsEntryMethodReady = false;

                Thread.Sleep(3);
                // Output 8 is held at 0 during the grab phase and set back to 1 once the images
                // are taken.
                DPE_IO.SetOutput(8, 0);
                SMMain.SendDebugMsg("PRT(EntryMethodNew): Set Ready OFF (0).");

                SMPRT.Is5SPositionReady = false;
                
                m_nTimeOutCount = 0;

                // m_hptDetail times only the ToggleLive step; a zero duration means nothing was
                // measured and no entry is logged.
                SMMain.hptPRTSOVReadyGap.Stop();
                m_hptDetail.Start();
                if (m_IsLive)
                {
                    SMMain.SendDebugMsg("Bump and Side Wall : UnLive before Production");
                    ToggleLive();
                }   //enhance 1101 - no live during production for shorter production time.
                m_hptDetail.Stop();
                if (m_hptDetail.Duration_ms > 0d)
                {
                    TimerLog.Append("PRT_ToggleLive", m_hptDetail.Duration_ms);
                }

                // Grabbing happens only on a first attempt, with the 5S feature on and both die
                // dimensions known; a zero width or length skips both grabs.
                if (!SMMain.IsPRTGrabAgain)
                {
                    if (SMMain.r_IsWith5SFeature && SMPRT.fCurrentDieWidth != 0 && SMPRT.fCurrentDieLength != 0)
                    {
                        SMPRT.hptGrabNew.Clear();
                        SMPRT.hptGrabNew.Start();

                        // Only BottomLeft and BottomRight snap modes grab here; any other mode
                        // grabs nothing, yet hptProcess still starts below.
                        switch (SMPRT.m_SnapMode)
                        {
                            default: break;
                            case SnapMode.BottomLeft:
                            case SnapMode.BottomRight:
                                if (SMPRT.Is5sMotorisePrism)
                                {
                                    // In dual-move mode, live view is turned off and nTimer is
                                    // reset before the bottom-left grab.
                                    if (SMPRT.Is5SDualMove)
                                    {
                                        if (m_IsLive)
                                        {
                                            SMMain.SendDebugMsg("Bump & Side Wall : UnLive before Production");
                                            ToggleLive(); //Disable Live For Snap
                                        }
                                        nTimer = 0;
                                    }
                                    // Polls every 5 ms with no timeout until IsStartMoveBL is
                                    // cleared elsewhere, so the bottom-left grab never starts
                                    // while that flag is set.
                                    while (SMPRT.IsStartMoveBL)
                                    {
                                        Thread.Sleep(5);
                                    }

                                    m_is_prism_move_start = true;
                                    GrabBottomLeftSurface();
                                   
                                    SMPRT.hptGrabNew.Stop();
                                    m_hptDetail.Start();
                                    // After the bottom-left grab, a nonzero return from
                                    // LinearInterpolationStart counts as a failed move. That
                                    // raises the prism alarm message and calls ResetAllFlag, but
                                    // the method does not return, and the steps below still run.
                                    if (m_MitsLib.LinearInterpolationStart(1, 1, 1) != 0)
                                    {
                                        SMMain.SendStatusMsg(@"Unable to move top right");
                                        SMMain.SendDebugMsg(@"Unable to move top right");
                                        m_WinsockServer.SendMsg("V03PRISMALARM", m_WinsockServer.SocketVision3);
                                        ResetAllFlag();
                                    }
                                    else
                                    {
                                        SMMain.SendStatusMsg("Move Motor Top Right");
                                        SMMain.SendDebugMsg("End Move to Top Right");
                                    }
                                    // The move time is logged under its own key, apart from the
                                    // grab time held in hptGrabNew.
                                    m_hptDetail.Stop();
                                    if (m_hptDetail.Duration_ms > 0d)
                                    {
                                        TimerLog.Append("PRT_TopRight", m_hptDetail.Duration_ms);
                                    }

                                    if (m_IsLive)
                                    {
                                        SMMain.SendDebugMsg("Bump & Side Wall : UnLive before Production");
                                        ToggleLive(); //Disable Live For Snap
                                    }
                                    //Prism completed at this stage, set the IO off
                                    if (!SMPRT.Is5SDualMove) DPE_IO.SetOutput(8, 0);
                                    GrabTopRightSurface();
                                }
                                else
                                {
                                    // Without a motorised prism, the two surfaces are grabbed back
                                    // to back, and hptGrabNew is stopped between them so it times
                                    // only the first grab.
                                    GrabBottomLeftSurface();
                                    SMPRT.hptGrabNew.Stop();
                                    GrabTopRightSurface();
                                }
                                break;
                        }
                        // hptProcess runs from here until a result or a timeout stops it in the
                        // dual-move block below.
                        SMPRT.hptProcess.Start();
                    }
                }

                m_is_prism_move_start = false;
                // IsTrigger5SInspection was cleared at the start of the cycle and is raised again
                // only when the 5S feature is on.
                if (SMMain.r_IsWith5SFeature) SMPRT.IsTrigger5SInspection = true;

                // Raising output 8 here returns it to the same state that ResetAllFlag sets in
                // production mode.
                DPE_IO.SetOutput(8, 1);
                SMMain.SendDebugMsg("PRT(EntryMethodNew): Set Ready signal ON (1).");

                // Blocks, with no timeout, until the inspection side sets the completion flag.
                // When the timed dual-move wait below will await the result, this wait is skipped.
                while (!SMPRT.IsCompleteInspectionDualMove && !(SMPRT.Is5SDualMove && SMPRT.m_bIOProduction && !( !SMPRT.IsCheckPUHOffset && SMPRT.bIsLongerPRTProcess )))
                {
                    Thread.Sleep(1);
                }

                // The term !( !IsCheckPUHOffset && bIsLongerPRTProcess ) is false only when the
                // PUH offset check is off and the longer process flag is on. For example,
                // IsCheckPUHOffset false with bIsLongerPRTProcess true skips this whole block, and
                // no message is sent from this method.
                if (SMPRT.m_bIOProduction && !( !SMPRT.IsCheckPUHOffset && SMPRT.bIsLongerPRTProcess ))
                {
                    // The X and Y coordinate lists are consumed together from the front, so the
                    // pair at index 0 stays matched. With empty lists, the previous wafer
                    // coordinate strings are kept.
                    if (SMPRT.alImageCoordinateX.Count != 0)
                    {
                        SMPRT.m_strWaferCoordinateX = SMPRT.alImageCoordinateX[0].ToString();
                        SMPRT.m_strWaferCoordinateY = SMPRT.alImageCoordinateY[0].ToString();
                        SMPRT.alImageCoordinateX.RemoveAt(0);
                        SMPRT.alImageCoordinateY.RemoveAt(0);
                    }

                    if (SMPRT.Is5SDualMove)
                    {
                        nTimer = 0;
                        // nTimer counts loop passes, each sleeping at least 1 ms. The 10000 limit
                        // therefore takes no less than about 10 seconds to reach, and on reaching
                        // it the loop saves images, sends a fixed message string and breaks out.
                        while (!SMPRT.IsCompleteInspectionDualMove)
                        {
                            Thread.Sleep(1);
                            if (nTimer > 10000)
                            {
                                SMMain.SendStatusMsg(@"Inspection not complete in 10 seconds.");
                                // The save time goes to the timer log whenever it is measured, and
                                // to the debug log only when it is above 5 ms.
                                m_hptSaveImg.Start();
                                SaveProductionImage();
                                m_hptSaveImg.Stop();
                                if (m_hptSaveImg.Duration_ms > 0d)
                                {
                                    TimerLog.Append("PRT_SaveImage", m_hptSaveImg.Duration_ms);
                                    if (m_hptSaveImg.Duration_ms > 5d)
                                    {
                                        SMMain.SendDebugMsg(@"Bump and Side Wall : Save Images : " + m_hptSaveImg.Duration_ms.ToString(@"0.00ms"));
                                    }
                                }
                                m_WinsockServer.SendMsg("03FP00000P00000Y", m_WinsockServer.SocketVision3);
                                if (SMMain.IsWriteTimerLog)
                                {
                                    // GrabArray and ProcessArray form a ring indexed by
                                    // SMPRT.Counter. Durations above 0.1 ms are stored with two
                                    // decimals, so 12.3456 ms becomes "12.35". The counter wraps
                                    // to 0 when it reaches the length of either array; with length
                                    // 100, index 99 is written and the counter goes to 100 and
                                    // then back to 0.
                                    if (SMPRT.hptGrabNew.Duration_ms > 0.1) SMPRT.GrabArray[SMPRT.Counter] = SMPRT.hptGrabNew.Duration_ms.ToString("0.00");
                                    if (SMPRT.hptProcess.Duration_ms > 0.1) SMPRT.ProcessArray[SMPRT.Counter] = SMPRT.hptProcess.Duration_ms.ToString("0.00");
                                    SMPRT.Counter++;
                                    if (SMPRT.Counter >= SMPRT.GrabArray.Length || SMPRT.Counter >= SMPRT.ProcessArray.Length) SMPRT.Counter = 0;
                                }
                                // hptProcess is stopped before its duration is printed here, but
                                // it was already read for ProcessArray above.
                                SMPRT.hptProcess.Stop();
                                if (SMPRT.hptGrabNew.Duration_ms > 0d || SMPRT.hptProcess.Duration_ms > 0d)
                                {
                                    SMMain.SendDebugMsg(String.Format("Bump and Side Wall : Grab - {0}ms; Process - {1}ms; Winsock - {2}", SMPRT.hptGrabNew.Duration_ms.ToString("0.000"), SMPRT.hptProcess.Duration_ms.ToString("0.000"), m_strProductionMessage));
                                }
                                break;
                            }
                            nTimer++;
                        }
                        // This branch runs only when the completion flag was set, not after the
                        // timeout break.
                        if (SMPRT.IsCompleteInspectionDualMove)
                        {
                            if (SMPRT.CurrentDieResult == VisionCategory.NoResult) //Fix yield loss print out die dissapear from yield
                                SMPRT.CurrentDieResult = VisionCategory.Bad;

                            // m_strProductionMessage is sent as it stands at this point, after any
                            // NoResult has been turned into Bad.
                            m_WinsockServer.SendMsg(m_strProductionMessage, m_WinsockServer.SocketVision3);

                            SMMain.SendDebugMsg("Not Adding result to list");
                            m_hptSaveImg.Start();
                            SaveProductionImage();
                            m_hptSaveImg.Stop();
                            if (SMMain.IsWriteTimerLog)
                            {
                                if (SMPRT.hptGrabNew.Duration_ms > 0.1) SMPRT.GrabArray[SMPRT.Counter] = SMPRT.hptGrabNew.Duration_ms.ToString("0.00");
                                if (SMPRT.hptProcess.Duration_ms > 0.1) SMPRT.ProcessArray[SMPRT.Counter] = SMPRT.hptProcess.Duration_ms.ToString("0.00");
                                SMPRT.Counter++;
                                if (SMPRT.Counter >= SMPRT.GrabArray.Length || SMPRT.Counter >= SMPRT.ProcessArray.Length) SMPRT.Counter = 0;
                            }
                            SMPRT.hptProcess.Stop();
                            if (SMPRT.hptGrabNew.Duration_ms > 0d || SMPRT.hptProcess.Duration_ms > 0d)
                            {
                                SMMain.SendDebugMsg(String.Format("Bump and Side Wall : Grab - {0}ms; Process - {1}ms; Winsock - {2}", SMPRT.hptGrabNew.Duration_ms.ToString("0.000"), SMPRT.hptProcess.Duration_ms.ToString("0.000"), m_strProductionMessage));
                            }

                            if(SMPRT.al1stSnapImageList.Count == 0)
                                bIsStartProcess = false;
                        }
                    }
                }

                bIsStartProcess = true;

            }
            catch (Exception ex1)
            {
                // Exceptions are logged and swallowed, so callers never see them; the finally
                // block still restores the ready state.
                SMMain.SendStatusMsg("Bump and Side Wall : Entry Method Error");
                SMMain.SendDebugMsg("Exception : " + ex1.ToString());
            }
            finally
            {
                //Yield
                IncreaseYieldCounter();

                // These resets repeat the ones in ResetAllFlag, apart from output 8, which the
                // finally block does not touch.
                ResetDefaultGrabSetting();
                SMPRT.m_bIOProduction = false;
                SMPRT.IsWaiting5SPosition = false;

                //For OK Retry OK
                if (SMMain.IsPRTVisionTriggerRetry)
                {
                    SMMain.IsPRTVisionTriggerRetry = false;
                    SMMain.IsPRTRetryDone = true;
                }

                // GC.Collect(0) collects only generation 0.
                GC.Collect(0);
                // IsEntryMethodReady is set before m_bEntryMethod is cleared, and both are set on
                // every exit, whether the cycle succeeded, failed or timed out.
                IsEntryMethodReady = true;

                SMPRT.m_bEntryMethod = false;
            }
        }

        #region Form Method

        /// <summary>
        /// HideSetting and ViewSetting only toggle the visibility of the settings toolbar button.
        /// </summary>
        public void HideSetting()
        {
            SettingTSBtn.Visible = false;
        }

        public void ViewSetting()
        {
            SettingTSBtn.Visible = true;
        }

        /// <summary>
        /// Each Disable method defaults to disabling; passing false enables the same controls
        /// again.
        /// </summary>
        public void DisableScore(bool i_disable = true)
        {
            ScoreChkBox.Enabled = !i_disable;
            SetScoreTxtBox.Enabled = !i_disable;
        }

        public void ViewCameraSetting()
        {
            CameraTSBtn.Visible = true;
        }

        public void HideCameraSetting()
        {
            CameraTSBtn.Visible = false;
        }

        /// <summary>
        /// ViewCrosshairSetting and HideCrosshairSetting switch the same five controls on or off.
        /// </summary>
        public void ViewCrosshairSetting()
        {
            rdbCrosshair.Enabled = true;
            btnLeft.Enabled = true;
            btnUp.Enabled = true;
            btnRight.Enabled = true;
            btnDown.Enabled = true;
        }

        public void HideCrosshairSetting()
        {
            rdbCrosshair.Enabled = false;
            btnLeft.Enabled = false;
            btnUp.Enabled = false;
            btnRight.Enabled = false;
            btnDown.Enabled = false;
        }

        public void DisableEmpty(bool i_disable = true)
        {
            EmptyChkBox.Enabled = !i_disable;
            SetEmptyTxtBox.Enabled = !i_disable;
        }

        //Angle
        public void DisableAngle(bool i_disable = true)
        {
            AngleChkBox.Enabled = !i_disable;
            SetAngleTxtBox.Enabled = !i_disable;
        }

        public void DisableSubROI(bool i_disable = true)
        {
            chbSubROI.Enabled = !i_disable;
        }

        //Die Size Tolerance
        public void DisableDIeSizeTol(bool i_disable = true)
        {
            DieSizeChkBox.Enabled = !i_disable;
        }

        //Crack
        public void DisableCrack(bool i_disable = true)
        {
            CrackChkBox.Enabled = !i_disable;
            CrackCompensationTxtBox.Enabled = !i_disable;
            SetCrackTxtBox.Enabled = !i_disable;
            // m_crack_disable keeps the last requested state so it can be read apart from the
            // control states.
            m_crack_disable = i_disable;
        }

        /// <summary>
        /// This method and DisableCrack both set CrackCompensationTxtBox and SetCrackTxtBox, so
        /// whichever runs last decides those two boxes.
        /// </summary>
        public void DisableCrackSetting(bool i_disable = true)
        {
            CrackCompensationTxtBox.Enabled = !i_disable;
            SetCrackTxtBox.Enabled = !i_disable;
            m_crack_setting_disable = i_disable;
        }

        public void DisableCrackThreshold(bool i_disable = true)
        {
            CrackThresholdTB.Enabled = !i_disable;
            CrackThresholdTxtBox.Enabled = !i_disable;
            m_crack_threshold_disable = i_disable;
        }

        //Bump
        public void DisableBump(bool i_disable = true)
        {
            btnBumpSetting.Enabled = !i_disable;
            chbBump.Enabled = !i_disable;
        }

        //Contamination
        public void DisableContam(bool i_disable = true)
        {
            ContamChkBox.Enabled = !i_disable;
            Contam2ndChkBox.Enabled = !i_disable;

            m_contam_disable = i_disable;
        }

        public void DisableContamSetting(bool i_disable = true)
        {
            ContamAreaChkBox.Enabled = !i_disable;
            ContamWidthChkBox.Enabled = !i_disable;
            ContamLengthChkBox.Enabled = !i_disable;
            IntenDiffTxtBox.Enabled = !i_disable;
            SetContamWidthTxtBox.Enabled = !i_disable;
            SetContamLengthTxtBox.Enabled = !i_disable;
            SetContamAreaTxtBox.Enabled = !i_disable;

            m_contam_setting_disable = i_disable;
        }

        //Chip
        public void DisableChip(bool i_disable = true)
        {
            YellowZoneChipChkBox.Enabled = !i_disable;
            RedZoneChipChkBox.Enabled = !i_disable;
            m_chip_disable = !i_disable;
        }

        public void DisableChipSetting(bool i_disable = true)
        {
            gbChipROIMethod.Enabled = !i_disable;
            ChipColorComboBox.Enabled = !i_disable;
            IsCheckChipDepthChkBox.Enabled = !i_disable;
            BtnChipOrAnd.Enabled = !i_disable;
            IsCheckChipLengthChkBox.Enabled = !i_disable;
            txbMinChipWidth.Enabled = !i_disable;
            txbMinChipLength.Enabled = !i_disable;
            IsCheckChipAreaChkBox.Enabled = !i_disable;
            txbMinChipArea.Enabled = !i_disable;
            IsCheckChipAccumChkBox.Enabled = !i_disable;
            txbMinChipAccum.Enabled = !i_disable;
            // The chained assignment gives all four controls the same enabled state.
            label44.Enabled = label98.Enabled = txbMinChipAccumDepth.Enabled = txbMinChipAccumComp.Enabled = !i_disable;
            ChipOutCombo.Enabled = !i_disable;
            ChipOutCompensationTxtBox.Enabled = !i_disable;

            InnerLengthCompensation.Enabled = !i_disable;
            InnerLengthChkBox.Enabled = !i_disable;
            m_chip_setting_disable = i_disable;
        }

        public void DisableChipThreshold(bool i_disable = true)
        {
            ChipThresholdTxtBox.Enabled = !i_disable;
            txbCornerChipThreshold.Enabled = !i_disable;
            ChipThresholdTB.Enabled = !i_disable;
            ChipOutThresholdTxtBox.Enabled = !i_disable;
            ChipOutThresholdTB.Enabled = !i_disable;
            m_chip_threshold_disable = i_disable;
        }
        //Corner Chip
        public void DisableCornerChip(bool i_disable = true)
        {
            btnCornerChip.Enabled = !i_disable;
            m_corner_chip_disable = i_disable;
        }

        public void DisableCornerSetting(bool i_disable = true)
        {
            chbDispMaxEdgeDepth.Enabled = !i_disable;
            txbMaxEdgeDepth.Enabled = !i_disable;
            m_corner_setting_disable = i_disable;
        }

        /// <summary>
        /// Each side-wall method forwards to m_side_wall_setting and does nothing while that object
        /// is null.
        /// </summary>
        public void DisableSWScore(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableScore(i_disable);
        }

        public void DisableSWThickness(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableThickness(i_disable);
        }

        public void DisableSWChip(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableChip(i_disable);
        }

        public void DisableSWBumpSetting(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableBumpSideSetting(i_disable);
        }

        public void DisableSWBumpThreshold(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableBumpSideThreshold(i_disable);
        }

        public void DisableSWBackSetting(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableBackSideSetting(i_disable);
        }

        public void DisableSWBackThreshold(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableBackSideThreshold(i_disable);
        }

        public void DisableSWCrack(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableCrack(i_disable);
        }

        public void DisableSWCrackSetting(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableCrackSetting(i_disable);
        }

        public void DisableSWCrackThreshold(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableCrackThreshold(i_disable);
        }

        public void DisableChipBumpSetting(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableChipBumpSetting(i_disable);
        }

        public void DisableChipBackSetting(bool i_disable = true)
        {
            if (m_side_wall_setting != null) m_side_wall_setting.DisableChipBackSetting(i_disable);
        }

        #endregion

        /// <summary>
        /// Returns the form to its idle state after a failed prism move, clearing the production
        /// and entry flags.
        /// </summary>
        public void ResetAllFlag()
        {
            ResetDefaultGrabSetting();
            SMPRT.m_bIOProduction = false;
            SMPRT.IsWaiting5SPosition = false;
            SMPRT.m_bEntryMethod = false;
            // Output 8 goes back to 1 only in production mode; otherwise it stays at whatever
            // value it last had.
            if (SMMain.IsProductionMode)
            {
                DPE_IO.SetOutput(8, 1);
            }
            IsEntryMethodReady = true;
        }

        /// <summary>
        /// Runs EntryMethod once, then takes 33 readings of FSDieInfo[0], setting the production
        /// and entry flags and sleeping 100 ms before each one. The loop reads the stored die info
        /// and makes no grab call itself.
        /// </summary>
        private void RepeatabilityTSBtn_Click(object sender, EventArgs e)
        {
            int nCounter = 33;
            List<float> dWidth_list = new List<float>();
            List<float> dHeight_list = new List<float>();
            List<float> dAngle_list = new List<float>();

            SMPRT.m_bIOProduction = true;
            EntryMethod();
            Thread.Sleep(100);

            // The width and height limits are the nominal size plus or minus 25 divided by the
            // pixel size. With PixelWidth_um at 2.5, a width of 400 gives limits of 390 and 410.
            // The angle limits are the nominal angle plus or minus 3.
            m_CpkDieWidth = new CPK(m_VPPRT.FSDieInfo[0].Size.Width - 25f / m_VPPRT.Calibration.PixelWidth_um, m_VPPRT.FSDieInfo[0].Size.Width + 25f / m_VPPRT.Calibration.PixelWidth_um);
            m_CpkDieHeight = new CPK(m_VPPRT.FSDieInfo[0].Size.Height - 25f / m_VPPRT.Calibration.PixelHeight_um, m_VPPRT.FSDieInfo[0].Size.Height + 25f / m_VPPRT.Calibration.PixelHeight_um);
            m_CpkAngle = new CPK(m_VPPRT.FSDieInfo[0].Angle - 3f, m_VPPRT.FSDieInfo[0].Angle + 3f);

            for (int i = 0; i < nCounter; i++)
            {
                SMPRT.m_bIOProduction = true;
                SMPRT.m_bEntryMethod = true;
                Thread.Sleep(100);

                dWidth_list.Add(m_VPPRT.FSDieInfo[0].Size.Width);
                m_CpkDieWidth.AppendObj(m_VPPRT.FSDieInfo[0].Size.Width);
                dHeight_list.Add(m_VPPRT.FSDieInfo[0].Size.Height);
                m_CpkDieHeight.AppendObj(m_VPPRT.FSDieInfo[0].Size.Height);
                dAngle_list.Add(m_VPPRT.FSDieInfo[0].Angle);
                m_CpkAngle.AppendObj(m_VPPRT.FSDieInfo[0].Angle);
            }

            // The results dialog defaults to No, so a file is written only after an explicit Yes
            // and a confirmed save dialog.
            if (MessageBox.Show("CPK for Die Width : " + m_CpkDieWidth.CPKResult.ToString("0.000") + "\nCPK for Die Height : " + m_CpkDieHeight.CPKResult.ToString("0.000") + "\nCPK for Angle : " + m_CpkAngle.CPKResult.ToString("0.000") + "\n\nSave Info to File ?",
                "Repeatability Test", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                if (SaveRepeatabilityDialog.ShowDialog(this) == DialogResult.OK)
                {
                    FileInfo theSourceFile = new FileInfo(SaveRepeatabilityDialog.FileName);
                    StreamWriter Writer = theSourceFile.CreateText();
                    Writer.WriteLine("Repeatability Test for Bump and Side Wall Vision");
                    Writer.WriteLine("Pixel Width = " + m_VPPRT.Calibration.PixelWidth_um.ToString());
                    Writer.WriteLine("Pixel Height = " + m_VPPRT.Calibration.PixelHeight_um.ToString());
                    Writer.WriteLine();
                    Writer.WriteLine("Target Cpk = 1.33");
                    Writer.WriteLine("LSL for Die Width = " + (m_VPPRT.FSDieInfo[0].Size.Width - 25f / m_VPPRT.Calibration.PixelWidth_um));
                    Writer.WriteLine("USL for Die Width = " + (m_VPPRT.FSDieInfo[0].Size.Width + 25f / m_VPPRT.Calibration.PixelWidth_um));
                    Writer.WriteLine("LSL for Die Height = " + (m_VPPRT.FSDieInfo[0].Size.Height - 25f / m_VPPRT.Calibration.PixelHeight_um));
                    Writer.WriteLine("USL for Die Height = " + (m_VPPRT.FSDieInfo[0].Size.Height + 25f / m_VPPRT.Calibration.PixelHeight_um));
                    Writer.WriteLine("LSL for Angle = " + (m_VPPRT.FSDieInfo[0].Angle - 3f));
                    Writer.WriteLine("USL for Angle = " + (m_VPPRT.FSDieInfo[0].Angle + 3f));
                    Writer.WriteLine();
                    Writer.WriteLine("Cpk for Die Width = " + m_CpkDieWidth.CPKResult.ToString("0.000"));
                    Writer.WriteLine("Cpk for Die Height = " + m_CpkDieHeight.CPKResult.ToString("0.000"));
                    Writer.WriteLine("Cpk for Angle = " + m_CpkAngle.CPKResult.ToString("0.000"));
                    Writer.WriteLine();
                    Writer.WriteLine("Die Width (μm), Die Height (μm), Angle (Deg)");

                    // Writes one comma-separated row per reading, in the order the samples were
                    // taken.
                    for (int i = 0; i < nCounter; i++)
                    {
                        Writer.WriteLine(dWidth_list[i].ToString() + "," + dHeight_list[i].ToString() + "," + dAngle_list[i].ToString());
                    }
                    Writer.Close();

                }
            }
        }

        /// <summary>
        /// Setting IsSetupMode clears the other four mode flags. In the toolbar, only the Setup
        /// button stays enabled and checked, and the zoom-ROI tool is preselected.
        /// </summary>
        private void SetSetupMode()
        {
            SMPRT.IsSetupMode = true;
            SMPRT.IsCameraMode = false;
            SMPRT.IsCalibrationMode = false;
            SMPRT.IsSettingMode = false;
            SMPRT.IsOfflineMode = false;

            SetupTSBtn.Enabled = true;
            SetupTSBtn.Checked = true;
            CameraTSBtn.Enabled = false;
            CameraTSBtn.Checked = false;
            CalibrationTSBtn.Enabled = false;
            CalibrationTSBtn.Checked = false;
            SettingTSBtn.Enabled = false;
            SettingTSBtn.Checked = false;
            InfoTabControl.SelectedTab = tpSetup;
            rdbZoomROI.Checked = true;
            rdbCrosshair.Checked = false;
            gbCrosshair.Enabled = false;
            m_VPPRT.SetZoomROI();
            SMPRT.IsDrawZoomROI = true;
            // Pixel sizes are shown with four decimals and the previous crosshair with none, so
            // 12.7 shows as 13. The current-crosshair label stays hidden until the crosshair is
            // moved.
            lblSetupCalibration.Text = "Pixel Width   :  " + m_VPPRT.Calibration.PixelWidth_um.ToString("0.0000") + " μm\n\rPixel Length :  " + m_VPPRT.Calibration.PixelHeight_um.ToString("0.0000") + " μm";
            lblPreviousCrosshair.Text = "Previous X  :  " + m_VPPRT.CrosshairPoint.X.ToString("0") + "\n\rPrevious Y  :  " + m_VPPRT.CrosshairPoint.Y.ToString("0");
            lblCurrentCrosshair.Visible = false;
            SMPRT.IsUpdateUI = true;
        }

        private void SetupTSBtn_Click(object sender, EventArgs e)
        {
            // The crosshair is logged on entering setup and again on leaving it, so the activity
            // log brackets each change.
            this.CheckCrossHair();
            if (!SMPRT.IsSetupMode)
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "Before : Crosshair X = " + m_VPPRT.CrosshairPointX.ToString() + ", Crosshair Y = " + m_VPPRT.CrosshairPointY.ToString());
                this.SetSetupMode();//if setup mode btn pressed, set to setup mode.
                // IsSettingMode is set after SetSetupMode because that call clears it; in the
                // other order the flag would end up false.
                SMPRT.IsSettingMode = true;
            }
            else
            {
                ActivitiesLog.AppendLog(SMMain.UserName, "PRT", "After : Crosshair X = " + m_VPPRT.CrosshairPointX.ToString() + ", Crosshair Y = " + m_VPPRT.CrosshairPointY.ToString());
                this.SetOfflineMode();//if setting mode, set to offline mode.
                SMPRT.IsSettingMode = false;
            }
        }

        private void rdbZoomROI_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the radio button has focus, so Checked changes set from code while
            // focus is elsewhere do nothing here.
            if (rdbZoomROI.Focused)
            {
                if (rdbZoomROI.Checked)
                {
                    gbCrosshair.Enabled = false;
                    m_VPPRT.SetZoomROI();
                    SMPRT.IsDrawZoomROI = true;

                    SMMain.IsShowSearchROI = false; //to turn off the search roi line

                    SMPRT.IsUpdateUI = true;
                }
            }
        }

        private void rdbCrosshair_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbCrosshair.Focused)
            {
                if (rdbCrosshair.Checked)
                {
                    gbCrosshair.Enabled = true;
                    // InitCrosshair keeps the crosshair position at the moment crosshair mode was
                    // chosen, and btnUp_Click measures its offset from this point.
                    this.InitCrosshair = new PointF(m_VPPRT.CrosshairPoint.X, m_VPPRT.CrosshairPoint.Y);
                    SMPRT.IsDrawZoomROI = false;

                    SMMain.IsShowSearchROI = false; //to turn off the search roi line

                    SMPRT.IsUpdateUI = true;
                }
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Subtracting 1 from Y moves the crosshair one pixel up, and SaveROI stores the new
            // position after each step.
            m_VPPRT.CrosshairPoint = new PointF(m_VPPRT.CrosshairPoint.X, m_VPPRT.CrosshairPoint.Y - 1);
            this.SaveROI();
            // The offset shown is the pixel distance from the reference times the pixel size of
            // its axis. For example, 4 px × 2.5 µm gives 10.0000 μm.
            lblCurrentCrosshair.Text = "Current X      :  " + m_VPPRT.CrosshairPoint.X.ToString("0") + "   (" + (Math.Abs(m_VPPRT.CrosshairPoint.X - this.InitCrosshair.X) * m_VPPRT.Calibration.PixelWidth_um).ToString("0.0000 μm") + ")"
                                        + "\n\rCurrent Y      :  " + m_VPPRT.CrosshairPoint.Y.ToString("0") + "   (" + (Math.Abs(m_VPPRT.CrosshairPoint.Y - this.InitCrosshair.Y) * m_VPPRT.Calibration.PixelHeight_um).ToString("0.0000 μm") + ")";
            lblCurrentCrosshair.Visible = true;

            // CheckCrossHair runs after the move and the save, and IsUpdateUI then asks for a
            // redraw with the new point.
            this.CheckCrossHair();
            SMPRT.IsUpdateUI = true;
        }

    }
}
